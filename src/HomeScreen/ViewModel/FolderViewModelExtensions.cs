/*
 * Helpers over a folder view model that clear or collect the Selected flag on its direct items and
 * build the folder's name path from the root.
 */
using System;
using System.Collections.Generic;
using Files;

namespace HomeScreen.ViewModel
{
    internal static class FolderViewModelExtensions
    {
        public static void DeselectAll(this IFolderViewModel parentFolder)
        {
            foreach (var item in parentFolder.Items)
            {
                item.Selected = false;
            }

        }
        /// <summary>
        /// Returns a new list, so later selection changes do not alter it.
        /// </summary>
        public static IEnumerable<IFolderItemViewModel> GetSelected(this IFolderViewModel parentFolder)
        {
            var list = new List<IFolderItemViewModel>();

            foreach (var item in parentFolder.Items)
            {
                if (item.Selected == true)
                    list.Add(item);
            }

            return list;
        }

        /// <summary>
        /// Computes the path of the folder, relative to the root folder
        /// </summary>
        /// <param name="folder"></param>
        /// <returns></returns>
        public static string[] GetFolderPath(this IFolderViewModel folder)
        {
            if (folder == null)
                throw new ArgumentNullException();
            return GetFolderPath(folder, 0);
        }

        /// <summary>
        /// Recurses up to the root, which allocates an array sized by its own depth, and each
        /// folder writes its name into its slot on the way back. For R &gt; A &gt; B, R returns
        /// string[2], A writes index 2-1-1=0 and B writes 2-0-1=1, giving [A, B]. The root's name
        /// is left out, and calling this on the root yields an empty array.
        /// </summary>
        private static string[] GetFolderPath(IFolderViewModel folder, int count)
        {

            var parent = folder.Parent;

            if (parent != null)
            {
                var parts = GetFolderPath(parent, count + 1);
                int index = parts.Length - count - 1;

                System.Diagnostics.Debug.Assert(index >= 0);
                System.Diagnostics.Debug.Assert(index < parts.Length);

                parts[index] = folder.FileName;
                return parts;
            }

            return new string[count];
        }
    }
}
