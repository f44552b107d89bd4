/*
 * Starts the file-sharing workflow for either a set of file view models or one file, returning
 * WorkFlow's task in both cases.
 */
using System.Collections.Generic;
using HomeScreen.ViewModel;

namespace HomeScreen.RalleLio
{
    public static class ShareFile
    {
        public static System.Threading.Tasks.Task Execute(IEnumerable<FileViewModel> fileModels)
        {
            return WorkFlow.Execute(new ShareFileControl(fileModels));
        }

        public static System.Threading.Tasks.Task Execute(Files.IFile file)
        {
            return WorkFlow.Execute(new ShareFileControl(file));
        }
    }
}
