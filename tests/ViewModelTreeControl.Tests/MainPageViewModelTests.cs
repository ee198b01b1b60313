/*
 * Drives MainPageViewModel through its commands, as the buttons of MainPage do.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ViewModelTreeControl.Tests
{
    public class MainPageViewModelTests
    {
        /// <summary>
        /// Flattens each root together with the entries AllChildren returns for it, and keeps the
        /// names of selected entries in that order, so a selection can be compared as an ordered
        /// list of names.
        /// </summary>
        private static string[] SelectedNames(MainPageViewModel viewModel)
        {
            return viewModel.colCategory
                .SelectMany(root => new[] { root }.Concat(root.AllChildren()))
                .Where(category => category.IsSelected)
                .Select(category => category.CategoryName)
                .ToArray();
        }

        [Fact]
        public void LoadBuildsTwoRootsAndReloadDiscardsTheSelectionInTheSameCollection()
        {
            // The constructor loads the categories itself, and no command runs before these
            // assertions.
            MainPageViewModel viewModel = new MainPageViewModel();
            var colCategory = viewModel.colCategory;

            Assert.Equal(new[] { "Category One", "Category Two" }, colCategory.Select(category => category.CategoryName));
            // AllChildren is expected to yield these four names in exactly this order, so any
            // change to the loading order breaks this assertion.
            Assert.Equal(new[] { "Category One Sub1", "Category Sub1-1", "Category One Sub2", "Category Sub2-1" },
                         colCategory[0].AllChildren().Select(category => category.CategoryName));
            Assert.Equal(new[] { "Category Two Sub1", "Category Two Sub2" },
                         colCategory[1].AllChildren().Select(category => category.CategoryName));

            // Selecting first and then reloading shows that GetCategories discards the selection
            // instead of keeping it.
            viewModel.SetCategoryCommand.Execute(null);
            viewModel.GetCategoriesCommand.Execute(null);

            // Reloading refills the existing collection instead of replacing it, so anything
            // holding the old reference still sees the reloaded items.
            Assert.Same(colCategory, viewModel.colCategory);
            Assert.Equal(2, colCategory.Count);
            Assert.Empty(SelectedNames(viewModel));
        }

        [Fact]
        public void SetMarksTheTwoNamedEntriesBeforeTheLastExpandNotification()
        {
            MainPageViewModel viewModel = new MainPageViewModel();
            List<string[]> selectedAtNotification = new List<string[]>();
            // Records the selected names at each ExpandSelectedTreeNodes notification, to show the
            // selection is already in place when the flag is announced.
            viewModel.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "ExpandSelectedTreeNodes")
                {
                    selectedAtNotification.Add(SelectedNames(viewModel));
                }
            };

            viewModel.SetCategoryCommand.Execute(null);

            string[] expected = { "Category Sub2-1", "Category Two Sub2" };
            Assert.Equal(expected, SelectedNames(viewModel));
            Assert.True(viewModel.ExpandSelectedTreeNodes);
            // Only the last notification is checked, because earlier ones may fire before the
            // entries are marked.
            Assert.Equal(expected, selectedAtNotification.Last());
        }

        [Fact]
        public void ClearUnselectsRootsAndDescendantsAndAlwaysNotifies()
        {
            MainPageViewModel viewModel = new MainPageViewModel();
            int notifications = 0;
            viewModel.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "ExpandSelectedTreeNodes")
                {
                    notifications++;
                }
            };

            // Clearing when nothing is selected still raises exactly one notification.
            viewModel.ClearCategoriesCommand.Execute(null);
            Assert.Equal(1, notifications);

            viewModel.SetCategoryCommand.Execute(null);
            // Selecting a root by hand shows that clearing reaches roots as well as the
            // descendants that Set marked.
            viewModel.colCategory[1].IsSelected = true;
            viewModel.ClearCategoriesCommand.Execute(null);

            Assert.Empty(SelectedNames(viewModel));
            Assert.False(viewModel.ExpandSelectedTreeNodes);
        }
    }
}
