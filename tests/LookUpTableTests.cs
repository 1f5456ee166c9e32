/*
 * Starts the app through Plugin.Start and checks the printed tree in three cases: after Loaded is
 * raised a second time, after two Add clicks, and after ItemsSource is set again following an Add.
 */
using LookUpTable;
using Xunit;

namespace Tests
{
    public class LookUpTableTests
    {
        [Fact]
        public void StartedPageShowsItemsOnceAndLoadedAgainChangesNothing()
        {
            var page = (MainPage)Plugin.Start(new App());
            var items = page.MyItems;
            page.RaiseLoaded();
            // Same compares instances, so a second Loaded must keep the MyItems collection it
            // found rather than build a new one.
            Assert.Same(items, page.MyItems);
            Assert.Equal("AAA\nBBB\nCCC\n\n", Plugin.Print(page.lookupTableTree));
        }

        [Fact]
        public void AddTwiceLeavesOnlyTheLastItemSelectedAndEditing()
        {
            var page = (MainPage)Plugin.Start(new App());
            page.butAdd.RaiseClick();
            page.butAdd.RaiseClick();
            Assert.Equal("AAA\nBBB\nCCC\n\n [selected] [editing]\n\n", Plugin.Print(page.lookupTableTree));
        }

        [Fact]
        public void ContainersPreparedAgainAfterAnAddSelectNothing()
        {
            var page = (MainPage)Plugin.Start(new App());
            page.butAdd.RaiseClick();
            page.lookupTableTree.ItemsSource = page.MyItems;
            // Setting ItemsSource rebuilds every container, and IsSelected compares against the
            // old selected container, so the added item prints without marks.
            Assert.Equal("AAA\nBBB\nCCC\n\n\n", Plugin.Print(page.lookupTableTree));
        }
    }
}
