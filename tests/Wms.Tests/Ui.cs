/*
 * Runs test code on one background STA thread that takes actions from a blocking queue, one at a
 * time, while each caller waits until its action is done; an exception from the action is thrown
 * again on the caller's thread. The static constructor replaces BasicRibbonForm's message and file
 * dialog hooks, so screens never open real dialogs: each text goes into Messages, and the shared
 * Answer and FilePath supply the replies. Field and Call reach the screen's private members by
 * reflection.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ZalviRo.wms.win;

namespace Wms.Tests
{
    /// <summary>
    /// Runs screen code on one UI thread (under Xvfb) and answers the screens' message boxes:
    /// each box's text is kept in Messages and answered OK / Yes unless Answer says otherwise.
    /// </summary>
    static class Ui
    {
        private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        public static readonly List<string> Messages = new List<string>();
        public static DialogResult Answer = DialogResult.OK;
        public static string FilePath;

        static Ui()
        {
            BasicRibbonForm.AnswerMessage = (text, caption, buttons) =>
            {
                Messages.Add(text);
                // With the default OK, a Yes/No box gets Yes; any other Answer, such as No, is
                // returned as it is.
                if (buttons == MessageBoxButtons.YesNo && Answer == DialogResult.OK) return DialogResult.Yes;
                return Answer;
            };
            BasicRibbonForm.AnswerFileDialog = dialog => FilePath;
            var thread = new Thread(() =>
            {
                foreach (Action a in queue.GetConsumingEnumerable())
                    a();
            });
            thread.IsBackground = true;
            // WinForms controls and dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action action)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            queue.Add(() =>
            {
                // DoEvents handles the messages the action queued before done is set and the
                // caller goes on.
                try { action(); Application.DoEvents(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            done.Wait();
            // Capture keeps the UI thread's stack trace when the exception is thrown again.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static T Run<T>(Func<T> f)
        {
            T result = default(T);
            Run(() => { result = f(); });
            return result;
        }

        /// <summary>A field of the screen (its controls are private).</summary>
        public static T Field<T>(object screen, string name)
        {
            // Only fields declared on the screen's own runtime type are found, not private fields
            // of its base classes.
            return (T)screen.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(screen);
        }

        /// <summary>Calls a handler or method of the screen as its control would.</summary>
        public static object Call(object screen, string name, params object[] args)
        {
            try
            {
                return screen.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(screen, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                // Never reached, because Throw does not return.
                throw;
            }
        }
    }
}
