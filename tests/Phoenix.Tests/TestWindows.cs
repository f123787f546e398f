using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Phoenix.Tests
{
    /// <summary>
    /// Les fenêtres des tests : attendre une condition en laissant passer les messages, répondre aux fenêtres modales à venir
    /// </summary>
    public static class TestWindows
    {
        // Les pas à venir de ce thread (type de fenêtre, action) et la minuterie qui les sert
        [ThreadStatic] private static List<Tuple<string, Func<Form, bool>>> vSteps;
        /// <summary>
        /// Each thread has its own queue and timer. A WinForms timer ticks on the thread that
        /// created it, inside its message loop, including the loop of a modal form.
        /// </summary>
        [ThreadStatic] private static Timer vTimer;
        [ThreadStatic] private static int vTicks;
        [ThreadStatic] private static int vRunning;

        // Les messages de l'interface passent tant que la condition n'est pas remplie (10 s au plus)
        public static void WaitFor(Func<bool> _Condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // This polls every 20 ms for at most 10 s, then checks once more so that a timeout
            // fails the test.
            while (!_Condition() && watch.Elapsed.TotalSeconds < 10)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(_Condition());
        }

        // Répond à la prochaine boîte de message, comme l'utilisateur
        public static void Answer(DialogResult _Answer)
        {
            Answer("MessageBoxForm", f => { f.DialogResult = _Answer; return true; });
        }

        // Agit sur la prochaine fenêtre modale de ce type (de tout type si null) jusqu'à ce que _Step rende vrai.
        // Les pas passent dans l'ordre, hors de la minuterie (une fenêtre modale qu'un pas ouvre est servie par le suivant) ;
        // un pas qui n'a pas agi en 10 s est abandonné et la fenêtre modale du dessus fermée
        public static void Answer(string _Type, Func<Form, bool> _Step)
        {
            if (vSteps == null)
                vSteps = new List<Tuple<string, Func<Form, bool>>>();
            vSteps.Add(Tuple.Create(_Type, _Step));
            // One timer per thread. Later calls only add to the queue.
            if (vTimer != null)
                return;
            vTicks = 0;
            vTimer = new Timer();
            vTimer.Interval = 50;
            vTimer.Tick += delegate { Serve(); };
            vTimer.Start();
        }

        private static void Serve()
        {
            // The timer stops only when nothing is queued and no step is running, since a running
            // step may open a modal form that still needs serving.
            if (vSteps.Count == 0 && vRunning == 0)
            {
                vTimer.Dispose();
                vTimer = null;
                return;
            }
            Form[] modals = Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray();
            // 200 ticks of 50 ms is about 10 s without a completed step. Closing the top modal
            // form lets the blocked test go on and fail.
            if (++vTicks > 200)
            {
                vTicks = 0;
                if (vSteps.Count > 0)
                    vSteps.RemoveAt(0);
                if (modals.Length > 0)
                    modals.Last().Close();
                return;
            }
            Tuple<string, Func<Form, bool>> step = vSteps.FirstOrDefault();
            // The last matching form in OpenForms is taken as the one on top. A step typed null
            // matches any modal form.
            Form form = step == null ? null : modals.LastOrDefault(f => step.Item1 == null || f.GetType().Name == step.Item1);
            if (form != null)
                form.BeginInvoke((MethodInvoker)delegate
                {
                    // Le pas n'est servi qu'une fois à la fois, même demandé par deux tops de la minuterie
                    if (vSteps.Count == 0 || vSteps[0] != step)
                        return;
                    // The step leaves the queue before it runs, and goes back at its head when it
                    // returns false or throws.
                    vSteps.RemoveAt(0);
                    bool done = false;
                    vRunning++;
                    // An exception counts as not done, so the step is retried until the timeout.
                    try { done = step.Item2(form); }
                    catch (Exception) { }
                    vRunning--;
                    // The tick count restarts only when a step completes, so the 10 s allowance
                    // runs from the last completed step.
                    if (done)
                        vTicks = 0;
                    else
                        vSteps.Insert(0, step);
                });
        }
    }
}
