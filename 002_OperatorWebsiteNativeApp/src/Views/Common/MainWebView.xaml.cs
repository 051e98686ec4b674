/*
 * Code-behind for a Xamarin.Forms ContentView whose content is defined entirely in its paired
 * XAML.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Operator.Website.NativeApp.ViewModels.Common;

namespace Operator.Website.NativeApp.Views.Common
{
    public partial class MainWebView : ContentView
    {
        public MainWebView()
        {
            // Loads and builds the XAML-declared child elements.
            InitializeComponent();
        }
    }
}
