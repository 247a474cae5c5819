/*
 * Manages one application splash screen through a DevExpress SplashScreenManager kept in a static
 * field. ShowApplicationSplashScreen returns the existing view model while a screen is showing;
 * otherwise it builds a view model, creates the manager if none exists, and shows it.
 * CloseApplicationSplashScreen closes the manager and clears the field, so the next show creates a
 * fresh manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Xpf.Core;

namespace DXKioskApp.Util
{
    public static class StartRunner
    {
        public static class SplashRunner
        {
            static SplashScreenManager currentManager;
            public static bool IsSplashScreenActive
            {
                get
                {
                    if (currentManager == null)
                        return false;
                    // Only the Showing and Shown states count as active; any other state lets a
                    // new Show go ahead.
                    return currentManager.State == SplashScreenState.Showing || currentManager.State == SplashScreenState.Shown;
                }
            }
            const int SW_RESTORE = 9;
            static CancellationTokenSource resourceLoadingCancellationTokenSource;
            public static DXSplashScreenViewModel ShowApplicationSplashScreen(string subtitle = null, int tagValue = 0, bool autoClose = true, Action<DXSplashScreenViewModel> initSplashScreenViewModel = null, bool allowDrag = false, bool createWaitIndicator = false, string themeName = null)
            {
                // While active, only the callback runs, against the existing view model, and the
                // subtitle and tag arguments are ignored.
                if (IsSplashScreenActive)
                {
                    if (initSplashScreenViewModel != null)
                        initSplashScreenViewModel(currentManager?.ViewModel);

                    return currentManager?.ViewModel;
                }

                var viewModel = new DXSplashScreenViewModel
                {
                    Title = "Textile\r\nMaterial\r\nSolution\r\nCenter\r\n ",
                    Subtitle = subtitle,
                    Status = "Initializing...",
                    Copyright = GetCopyright(),
                    Logo = null,
                    IsIndeterminate = true,
                    Tag = tagValue,
                };
                if (initSplashScreenViewModel != null)
                    initSplashScreenViewModel(viewModel);

                // A manager that exists but is not active is reused. The freshly built view model,
                // and anything the callback set on it, is then discarded, and only subtitle and
                // tag reach the existing one.
                if (currentManager == null)
                    currentManager = SplashScreenManager.CreateThemed(viewModel);

                // Updates the manager's subtitle and tag before showing it.
                if (currentManager != null)
                {
                    currentManager.ViewModel.Subtitle = subtitle;
                    currentManager.ViewModel.Tag = tagValue;
                    currentManager.Show(null, WindowStartupLocation.CenterOwner, true, InputBlockMode.None, 700);
                }
                return currentManager?.ViewModel;
            }
            public static void CloseApplicationSplashScreen()
            {
                if (currentManager == null)
                {
                    return;
                }
                currentManager.Close(false);
                
                // Clearing the field means the next show builds a new manager with a new view
                // model.
                currentManager = null;
            }
            private static string GetCopyright()
            {
                const string copyright = "Copyright © 2024 ValdeDex Solutions Inc.";
                string result = copyright;
                if (!result.Contains("All rights reserved"))
                    result += "\nAll rights reserved.";
                return result;
            }

            private static readonly Dictionary<Assembly, Window> openedDemos = new Dictionary<Assembly, Window>();
            private static Task<UnitT> loadWpfDemoQueue = TaskLinq.Future(default(UnitT));
        }
    }
}
