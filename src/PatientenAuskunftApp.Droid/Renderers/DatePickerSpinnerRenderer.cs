/*
 * Android renderer for the DatePickerSpinner control that shows its placeholder text in a fixed
 * colour and orders the date dialog's spinners as day, month, year. When the dialog is created it
 * is shown first. Its platform year, month and day pickers are then detached and re-added in the
 * requested order. Each picker gets a keyboard action so typing moves from field to field.
 */
using Xamarin.Forms;
using Android.Widget;
using Android.Content;
using Android.Graphics;
using Xamarin.Forms.Platform.Android;
using PatientenAuskunftApp.Droid.Renderers;
using Android.App;
using System.Runtime.CompilerServices;
using PatientenAuskunftApp.Controls;
using Android.Views;
using Android.Views.InputMethods;

[assembly: ExportRenderer(typeof(PatientenAuskunftApp.Controls.DatePickerSpinner), typeof(DatePickerSpinnerRenderer))]
namespace PatientenAuskunftApp.Droid.Renderers
{
    public class DatePickerSpinnerRenderer : DatePickerRenderer
    {
        public DatePickerSpinnerRenderer()
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.DatePicker> e)
        {
            base.OnElementChanged(e);

            DatePickerSpinner element = Element as DatePickerSpinner;

            // Only a non-blank placeholder replaces the shown date text; with none set, the base
            // renderer's text and colour stay unchanged.
            if(!string.IsNullOrWhiteSpace(element.Placeholder))
            {
                Control.Text = element.Placeholder;
                Control.SetTextColor(new Android.Graphics.Color(206, 206, 206));
            }
        }

        protected override Android.App.DatePickerDialog CreateDatePickerDialog(int year, int month, int day)
        {
            DatePickerDialog dialog = base.CreateDatePickerDialog(year, month, day);
            // The dialog must be showing before OrderDate runs, because OrderDate returns without
            // changes otherwise and looks the spinners up inside the dialog.
            dialog.Show();
            OrderDate(dialog, new char[] { 'd', 'm', 'y'});

            return dialog;
        }

        private void OrderDate(DatePickerDialog dialog, char[] ymdOrder)
        {
            if(!dialog.IsShowing)
            {
                return;
            }

            int yearSpinnerId = Resources.GetIdentifier("year", "id", "android");
            int monthSpinnerId = Resources.GetIdentifier("month", "id", "android");
            int daySpinnerId = Resources.GetIdentifier("day", "id", "android");
            int pickersId = Resources.GetIdentifier("pickers", "id", "android");

            NumberPicker yearSpinner = (NumberPicker)dialog.FindViewById(yearSpinnerId);
            NumberPicker monthSpinner = (NumberPicker)dialog.FindViewById(monthSpinnerId);
            NumberPicker daySpinner = (NumberPicker)dialog.FindViewById(daySpinnerId);

            LinearLayout pickers = (LinearLayout)dialog.FindViewById(pickersId);

            // Emptying the container and adding the spinners back is what sets their left-to-right
            // order; for the d, m, y array passed in, day comes first, then month, then year.
            pickers.RemoveAllViews();

            // Only the first three entries are read, so the array needs at least three; a
            // character other than m, d or y adds nothing at that position.
            for(int i = 0; i < 3; i++)
            {
                char ymdChar = ymdOrder[i];

               switch(ymdChar)
                {
                    case 'm':
                        pickers.AddView(monthSpinner);
                        setImeOptions(monthSpinner, i);
                        break;
                    case 'd':
                        pickers.AddView(daySpinner);
                        setImeOptions(daySpinner, i);
                        break;
                    case 'y':
                        pickers.AddView(yearSpinner);
                        setImeOptions(yearSpinner, i);
                        break;
                }
            }                        
        }

        private void setImeOptions(NumberPicker spinner, int spinnerIndex)
        {
            ImeAction imeOptions;

            // Positions 0 and 1 get Next so the keyboard moves to the following spinner; position
            // 2, the last, gets Done.
            if(spinnerIndex < 2)
            {
                imeOptions = ImeAction.Next;  
            }
            else
            {
                imeOptions = ImeAction.Done;
            }

            // The action is set on the picker's editable text field, found by its platform id,
            // because that field takes the keyboard input.
            int inputResourceId = Resources.GetIdentifier("numberpicker_input", "id", "android");
            TextView inputSpinner = (TextView)spinner.FindViewById(inputResourceId);
            inputSpinner.ImeOptions = imeOptions;
            inputSpinner.SetImeActionLabel("", imeOptions);
        }
    }
}
