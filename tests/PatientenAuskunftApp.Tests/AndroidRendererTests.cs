/*
 * Drives the app on a phone from NewPhone with text commands and checks what its screen shows: a
 * date picker's placeholder, colour, dialog and picked date, and the area a navigation page leaves
 * for its pages.
 */
using Xamarin.Forms;
using Xunit;

namespace PatientenAuskunftApp.Tests
{
    public class AndroidRendererTests
    {
        [Fact]
        public void DatePickerShowsGreyPlaceholderUntilPickedAndOrdersDayMonthYear()
        {
            var phone = NewPhone.Scanner();
            phone.Do("camera ABC123-3f2504e0-4f89-11d3-9a0c-0305e82c3301");
            Assert.Contains("date picker dp_datePicker: Geburtsdatum wählen [colour #FFCECECE]", phone.Screen());

            phone.Do("tap dp_datePicker");
            Assert.Contains("[dialog] date picker, spinners: day, month, year", phone.Screen());
            phone.Do("date 1990-03-02");

            Assert.Contains("date picker dp_datePicker: Freitag, 2. März 1990 [colour #FF000000]", phone.Screen());
            // Opening the dialog again keeps the picked date.
            phone.Do("tap dp_datePicker");
            Assert.Contains("date picker dp_datePicker: Freitag, 2. März 1990", phone.Screen());
        }

        [Fact]
        public void NavigationPageLaysItsPagesUnderTheStatusBar()
        {
            NewPhone.Started();
            // 360 by 640 is the stub's 1080 by 1920 pixel screen divided by its density of 3.
            Assert.Equal(new Rectangle(0, 0, 360, 640), ((IPageController)Application.Current.MainPage).ContainerArea);
        }
    }
}
