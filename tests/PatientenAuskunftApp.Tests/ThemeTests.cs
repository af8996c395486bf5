/*
 * Each listed ResourceDictionary type is created once a phone has started, so the app is running
 * when the dictionary loads. Each dictionary must define at least one key, and no key may map to
 * null. A resource that fails to resolve under the app therefore fails the test for its type.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xunit;

namespace PatientenAuskunftApp.Tests
{
    public class ThemeTests
    {
        [Theory]
        [InlineData(typeof(MyAppTheme))]
        [InlineData(typeof(LightTheme))]
        [InlineData(typeof(DarkTheme))]
        [InlineData(typeof(BlackSunTheme))]
        [InlineData(typeof(HazeTheme))]
        [InlineData(typeof(CabernetLightTheme))]
        [InlineData(typeof(SimpleTabResources))]
        [InlineData(typeof(DotTabResources))]
        [InlineData(typeof(SegmentedTabResources))]
        [InlineData(typeof(CustomTabResources))]
        [InlineData(typeof(AndroidTabResources))]
        [InlineData(typeof(IOSTabResources))]
        [InlineData(typeof(DialogsResources))]
        public void DictionaryLoadsUnderTheAppWithEveryKey(Type type)
        {
            NewPhone.Started();
            var dictionary = (ResourceDictionary)Activator.CreateInstance(type);
            Assert.NotEmpty(dictionary.Keys);
            Assert.All(dictionary.Keys, key => Assert.NotNull(dictionary[key]));
        }
    }
}
