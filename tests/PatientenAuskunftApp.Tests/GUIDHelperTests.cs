using PatientenAuskunftApp.Helpers;
using Xunit;

namespace PatientenAuskunftApp.Tests
{
    public class GUIDHelperTests
    {
        [Theory]
        [InlineData("ABC123-3f2504e0-4f89-11d3-9a0c-0305e82c3301", true, "3f2504e0-4f89-11d3-9a0c-0305e82c3301")]
        // The form's code has the shape, but its GUID part does not parse.
        [InlineData("ABC123-zzzzzzzz-4f89-11d3-9a0c-0305e82c3301", true, "")]
        // A code of another kind: no prefix.
        [InlineData("3f2504e0-4f89-11d3-9a0c-0305e82c3301", false, "")]
        public async System.Threading.Tasks.Task ShapeAndGuidAreCheckedApart(string code, bool valid, string guid)
        {
            Assert.Equal(valid, await GUIDHelper.IsGuidValid(code));
            if (valid)
                Assert.Equal(guid, await GUIDHelper.ExtractGuid(code));
        }
    }
}
