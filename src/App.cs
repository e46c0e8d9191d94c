using M3UpdaterFWwpf.Properties;
using System;
using System.Threading;
using System.Windows;

namespace M3UpdaterFWwpf
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        // Unique key for the EventWaitHandle (GUID)
        private const string UniqueEventName = "{8D244B55-D460-4145-82D7-FE1A75A4E5F5}"; 

        // Unique key for the Mutex (GUID)
        private const string UniqueMutexName = "{E45C4168-0372-4614-9323-499B38C19C9B}";

        private EventWaitHandle eventWaitHandle;

        /// <summary>
        /// Held in a field so the named mutex stays open while the app runs.
        /// </summary>
        private volatile Mutex mutex;  

        void OnAppStartup(object sender, StartupEventArgs e)
        {
            bool isOnlyInstance = false;

            // Create Mutex
            mutex = new Mutex(
                true,             // Make calling thread own the mutex
                UniqueMutexName,  // Unique name for the Mutex
                out isOnlyInstance);  // True if unique, False if not

            // Setup eventWaitHandle 
            eventWaitHandle = new EventWaitHandle(
                false,        // Initial state
                EventResetMode.AutoReset, // Listen for one signal
                UniqueEventName);  // Same key as previous instances

            if (isOnlyInstance)
            {

                // Thread listening to wait handle
                Thread thread = new Thread(() =>
                {
                    // Blocks until a later launch calls Set; each Set wakes one pass.
                    while (eventWaitHandle.WaitOne())
                    {
                        // The wait runs off the UI thread, so the window is reached through the
                        // dispatcher.
                        Current.Dispatcher.BeginInvoke(
                            new Action(() => ((MainWindow)Current.MainWindow).BringToForeground()));
                    }
                });

                // Background, so this endless wait never keeps the process alive after the window
                // closes.
                thread.IsBackground = true;
                thread.Start();
                // Create and display the WPF window
                MainWindow window = new MainWindow();
                window.Show();
            }
            else   // Another instance is already running
            {
                //Activate Already Running Instance
                eventWaitHandle.Set();
                // Exits only after signalling the running instance.
                Shutdown();
            }
        }
    }
}
