/*
 * Extension that forces pending rendering: a synchronous Invoke at Render priority returns only
 * after the queued layout and drawing work ahead of it has run.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace WpfApplication3
{
    public static class MyRefresh
    {

        public static void Refresh(this UIElement uiElement)
        {
            uiElement.Dispatcher.Invoke(
                System.Windows.Threading.DispatcherPriority.Render,
                EmptyDelegate);
        }
        private static Action EmptyDelegate = delegate() { };
       
    }
}
