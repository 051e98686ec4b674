// Stand-in for the Xamarin.Forms Android platform: the activity that hosts a Forms application.
// It keeps the application and tells it Start, Sleep and Resume as the Android platform does; no
// page is drawn.
using Android.OS;
using AndroidX.AppCompat.App;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : AppCompatActivity
    {
        private bool started;
        private bool sleeping;

        /// <summary>
        /// The application given to LoadApplication.
        /// </summary>
        public Application Application { get; private set; }

        protected void LoadApplication(Application application)
        {
            Application = application;
            Xamarin.Forms.Application.Current = application;
            ShowMainPage();
            application.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(Xamarin.Forms.Application.MainPage))
                    ShowMainPage();
            };
        }

        /// <summary>
        /// What the platform's renderers do when the main page is shown: a Shell builds the page of
        /// its current content, now and after each navigation.
        /// </summary>
        private void ShowMainPage()
        {
            if (Application.MainPage is Shell shell)
            {
                CreateCurrentContent(shell);
                shell.Navigated += (sender, e) => CreateCurrentContent(shell);
            }
        }

        private static void CreateCurrentContent(Shell shell)
        {
            if (shell.CurrentItem?.CurrentItem?.CurrentItem is IShellContentController content)
                content.GetOrCreateContent();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// The first start of the activity starts the application.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();
            if (!started && Application != null)
            {
                started = true;
                Application.SendStart();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (sleeping && Application != null)
            {
                sleeping = false;
                Application.SendResume();
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            if (started && !sleeping && Application != null)
            {
                sleeping = true;
                Application.SendSleep();
            }
        }
    }
}
