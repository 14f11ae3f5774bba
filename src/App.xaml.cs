/*
 * Sets up the Silverlight application. The constructor hooks the startup, exit and
 * unhandled-exception handlers before loading its XAML, and startup shows a MainPage as the root
 * visual. Outside a debugger, unhandled exceptions are marked handled and rethrown into the
 * hosting page as a JavaScript error.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace ColumnHeaderGroups
{
public partial class App : Application
{

    public App()
    {
        this.Startup += this.Application_Startup;
        this.Exit += this.Application_Exit;
        this.UnhandledException += this.Application_UnhandledException;

        InitializeComponent();
    }

    private void Application_Startup(object sender, StartupEventArgs e)
    {
        this.RootVisual = new MainPage();
    }

    private void Application_Exit(object sender, EventArgs e)
    {

    }

    private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
    {

        if (!System.Diagnostics.Debugger.IsAttached)
        {

            e.Handled = true;
            Deployment.Current.Dispatcher.BeginInvoke(delegate { ReportErrorToDOM(e); });
        }
    }

    private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
    {
        try
        {
            string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
            // Double quotes become apostrophes and CRLF becomes a literal \n, so the text stays
            // inside the double-quoted JavaScript string passed to Eval.
            errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", "\\n");

            System.Windows.Browser.HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
        }
        catch (Exception)
        {
        }
    }
}
}
