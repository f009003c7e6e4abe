/*
 * Starts the WPF app from Main, which sets Window1.xaml as the startup URI and runs it; once
 * loading completes, the window switches to manual sizing unless browser-hosted, and its content
 * is made to fill the window and take focus.
 */
namespace QSUIV {
    using System;
    using System.Windows;
    using System.Windows.Navigation;
    using System.Security.Permissions;
    using System.Security;

    public class MainApplication : Application {
        protected override void OnLoadCompleted(NavigationEventArgs e) {
            if (!this.IsWebBrowserApplication) {
                this.MainWindow.SizeToContent = SizeToContent.Manual;
            }
            FrameworkElement content = this.MainWindow.Content as FrameworkElement;
            if (content != null) {
                // NaN means Auto size, so the content follows the window rather than keeping a
                // fixed size.
                content.Height = double.NaN;
                content.Width = double.NaN;
                content.Focus();
            }
        }

        private bool IsWebBrowserApplication {
            get {
                try {
                    PermissionSet permissionSet = new PermissionSet(PermissionState.None);
                    permissionSet.AddPermission(new UIPermission(UIPermissionWindow.AllWindows));
                    // Assert throws SecurityException under partial trust, such as a browser host,
                    // which yields true.
                    permissionSet.Assert();
                    return false;
                }
                catch (SecurityException) {
                    return true;
                }
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            this.StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
        }
        
        [System.STAThreadAttribute()]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static void Main() {
            QSUIV.MainApplication app = new QSUIV.MainApplication();
            // Sets StartupUri, so it must come before Run.
            app.InitializeComponent();
            app.Run();
        }
    }
}
