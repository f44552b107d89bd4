using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace JalvoZa.Common
{
    /// <summary>
    /// Keeps the session state: the navigation state of each registered frame and the state its
    /// pages save, written to the local folder on suspend and read back after the system ended
    /// the app.
    /// </summary>
    internal static class SuspensionManager
    {
        private const string kSessionStateFilename = "_sessionState.xml";
        private const string kNavigationKey = "Navigation";

        private static Dictionary<string, object> sSessionState = new Dictionary<string, object>();

        /// <summary>
        /// Types the page states hold besides the ones the serializer knows (the folder pages
        /// keep their path as a string array).
        /// </summary>
        private static readonly List<Type> sKnownTypes = new List<Type> { typeof(string[]), typeof(Dictionary<string, object>) };

        private static readonly List<WeakReference<Frame>> sRegisteredFrames = new List<WeakReference<Frame>>();

        private static readonly DependencyProperty FrameSessionStateKeyProperty =
            DependencyProperty.RegisterAttached("_FrameSessionStateKey", typeof(string), typeof(SuspensionManager), null);

        private static readonly DependencyProperty FrameSessionStateProperty =
            DependencyProperty.RegisterAttached("_FrameSessionState", typeof(Dictionary<string, object>), typeof(SuspensionManager), null);

        /// <summary>
        /// Records the navigation state of every registered frame and writes the whole session
        /// state to the local folder.
        /// </summary>
        public static async Task SaveAsync()
        {
            foreach (var weakFrame in sRegisteredFrames)
            {
                Frame frame;
                if (weakFrame.TryGetTarget(out frame))
                {
                    SessionStateForFrame(frame)[kNavigationKey] = frame.GetNavigationState();
                }
            }

            var sessionData = new MemoryStream();
            var serializer = new DataContractSerializer(typeof(Dictionary<string, object>), sKnownTypes);
            serializer.WriteObject(sessionData, sSessionState);

            StorageFile file = await ApplicationData.Current.LocalFolder.CreateFileAsync(kSessionStateFilename, CreationCollisionOption.ReplaceExisting);
            using (Stream fileStream = await file.OpenStreamForWriteAsync())
            {
                sessionData.Seek(0, SeekOrigin.Begin);
                await sessionData.CopyToAsync(fileStream);
            }
        }

        /// <summary>
        /// Reads the saved session state and puts every registered frame back to its saved
        /// navigation state.
        /// </summary>
        public static async Task RestoreAsync()
        {
            sSessionState = new Dictionary<string, object>();

            StorageFile file = await ApplicationData.Current.LocalFolder.GetFileAsync(kSessionStateFilename);
            using (Stream inStream = await file.OpenStreamForReadAsync())
            {
                var serializer = new DataContractSerializer(typeof(Dictionary<string, object>), sKnownTypes);
                sSessionState = (Dictionary<string, object>)serializer.ReadObject(inStream);
            }

            foreach (var weakFrame in sRegisteredFrames)
            {
                Frame frame;
                if (weakFrame.TryGetTarget(out frame))
                {
                    frame.ClearValue(FrameSessionStateProperty);
                    RestoreFrameNavigationState(frame);
                }
            }
        }

        /// <summary>
        /// Has the frame's navigation and page state saved and restored under the given key.
        /// </summary>
        public static void RegisterFrame(Frame frame, string sessionStateKey)
        {
            frame.SetValue(FrameSessionStateKeyProperty, sessionStateKey);
            sRegisteredFrames.Add(new WeakReference<Frame>(frame));
            RestoreFrameNavigationState(frame);
        }

        /// <summary>
        /// The state kept for the frame's pages. A frame that is not registered gets a state that
        /// lives only as long as the frame.
        /// </summary>
        public static Dictionary<string, object> SessionStateForFrame(Frame frame)
        {
            var frameState = (Dictionary<string, object>)frame.GetValue(FrameSessionStateProperty);
            if (frameState == null)
            {
                var frameSessionKey = (string)frame.GetValue(FrameSessionStateKeyProperty);
                if (frameSessionKey != null)
                {
                    if (!sSessionState.ContainsKey(frameSessionKey))
                    {
                        sSessionState[frameSessionKey] = new Dictionary<string, object>();
                    }
                    frameState = (Dictionary<string, object>)sSessionState[frameSessionKey];
                }
                else
                {
                    frameState = new Dictionary<string, object>();
                }
                frame.SetValue(FrameSessionStateProperty, frameState);
            }
            return frameState;
        }

        private static void RestoreFrameNavigationState(Frame frame)
        {
            var frameState = SessionStateForFrame(frame);
            if (frameState.ContainsKey(kNavigationKey))
            {
                frame.SetNavigationState((string)frameState[kNavigationKey]);
            }
        }
    }
}
