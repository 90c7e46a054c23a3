/*
 * Runs resource initialization and checks the icon list, several language strings and one image
 * that it fills.
 */
using PelviRix;
using Xunit;

namespace Pelmevia.Tests.Resources
{
    public class ResourceTests
    {
        [Fact]
        public void ResourcesLoadAsTheProgramsLoadThem()
        {
            // Clearing the list first makes the count of 15 reflect only what initialization adds.
            WtIcons.WtIconList.Images.Clear();
            Assert.True(WtResourceInternal.InitializeResources());
            Assert.Equal(15, WtIcons.WtIconList.Images.Count);
            Assert.Equal("MENU_EXIT", WtLanguageStrings.MENU_EXIT);
            Assert.Equal("SETUP_FILTER ", WtLanguageStrings.SETUP_FILTER);
            Assert.Equal("TITLE_DIALOG", WtLanguageStrings.TITLE_DIALOG);
            Assert.Contains("|", WtLanguageStrings.JANUS_GRID_DIALOGSAVE_EXPORTFILTER);
            Assert.NotNull(WtImages.Add_Fingerprint);
        }
    }
}
