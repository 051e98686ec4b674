using System;
using Operator.Website.NativeApp.Resources.Classes;
using static Operator.Website.NativeApp.Resources.Classes.MessagingCenterEventArgs;
using Operator.Website.NativeApp.ViewModels.Common;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EvaluateJavaScript = Operator.Website.NativeApp.Resources.Classes.MessagingCenterEventArgs.EvaluateJavaScript;

namespace Operator.Website.NativeApp.Pages.Common;

[QueryProperty(nameof(Title), nameof(Title))]
[QueryProperty(nameof(Url), nameof(Url))]
[QueryProperty(nameof(InitCookies), nameof(InitCookies))]
[QueryProperty(nameof(OpenFrom), nameof(OpenFrom))]
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class WebViewPage
{
	/// <summary>
	/// Set from the Shell navigation query by the QueryProperty attribute of the same name; the
	/// XAML binds the web view's Source to the view model, so OnAppearing hands it on there.
	/// </summary>
	public string Url { get; set; }

	public bool? InitCookies { get; set; }
	
	public string OpenFrom { get; set; }

	public bool Inited { get; set; }

	public WebViewPage()
	{
		InitializeComponent();

		// The subscription is tied to this page, so every open instance runs each script sent
		// under this key.
		MessagingCenter.Subscribe<EvaluateJavaScript>(this, MessagingCenterProperty.EvaluateJavaScript,
			result =>
			{
				// The web view must be touched on the UI thread; messages may arrive from any
				// thread.
				Device.BeginInvokeOnMainThread(async () =>
				{
					try
					{
						// Null or empty scripts are skipped; a failing script is swallowed so a
						// page error can't crash the app.
						if (!string.IsNullOrEmpty(result.Post))
						{
							await MainWebView.EvaluateJavaScriptAsync(result.Post);
						}
					}
					catch (Exception)
					{
						// ignored
					}
				});
			});
	}

	protected override void OnAppearing()
	{
		base.OnAppearing();

		// The first appearance hands the query's values on to the view model (a page opened with
		// a page parameter already has its title and URL from it) and sets the page's cookies.
		if (!Inited)
		{
			Inited = true;
			if (!string.IsNullOrEmpty(Url))
			{
				ViewModel.Title = Title;
				ViewModel.Url = Url;
			}
			ViewModel.InitCookies = InitCookies ?? true;
			ViewModel.OpenFrom = OpenFrom;
			ViewModel.Init();
		}
	}

	protected override void OnDisappearing()
	{
		base.OnDisappearing();
	}
}
