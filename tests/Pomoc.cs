using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SpektarOdgovora;
using Xunit;

// The forms share one display and ParametriNumerickeIntegracije keeps its state in static fields.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Shared test helpers: private members, record files and answering dialogs.</summary>
    static class Pomoc
    {
        const BindingFlags Sve = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Polje<T>(object o, string ime) => (T)o.GetType().GetField(ime, Sve).GetValue(o);

        public static object Pozovi(object o, string ime, params object[] argumenti)
        {
            try { return o.GetType().GetMethod(ime, Sve).Invoke(o, argumenti); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static void Klikni(object o, string ime) => Pozovi(o, ime, null, EventArgs.Empty);

        public static void IsprazniStanje()
        {
            ParametriNumerickeIntegracije.nizZapisa.Clear();
            ParametriNumerickeIntegracije.spisakKrutosti.Clear();
            ParametriNumerickeIntegracije.spisakMasa.Clear();
            ParametriNumerickeIntegracije.spisakPrigusenja.Clear();
            ParametriNumerickeIntegracije.tipNumerickeIntegracije = 0;
            ParametriNumerickeIntegracije.proracunTraje = false;
        }

        /// <summary>One block of the record file format, numbers written as the program writes them.</summary>
        public static string Blok(string ime, double dt, params double[] ubrzanja) =>
            string.Join(Environment.NewLine, new[] { ime, Convert.ToString(dt), Convert.ToString(ubrzanja.Length) }
                .Concat(ubrzanja.Select(a => Convert.ToString(a)))) + Environment.NewLine;

        public static string Datoteka(string sadrzaj)
        {
            string ime = Path.GetTempFileName();
            File.WriteAllText(ime, sadrzaj);
            return ime;
        }

        /// <summary>The main window as Main builds it, with its two child windows.</summary>
        public static GlavnaForma NovaGlavnaForma(out ParametriNumerickeIntegracije parametri, out TextualniRezultatiProracuna rezultati)
        {
            IsprazniStanje();
            GlavnaForma glavna = new GlavnaForma();
            parametri = glavna.MdiChildren.OfType<ParametriNumerickeIntegracije>().Single();
            rezultati = glavna.MdiChildren.OfType<TextualniRezultatiProracuna>().Single();
            return glavna;
        }

        /// <summary>
        /// Runs radnja while a timer answers each modal dialog that opens, on the dialog's own
        /// thread: "Prenesi podatak" or "Izlaz" where the dialog has it, else the dialog is closed.
        /// upis gives, for a dialog's title, the text to put in its text box first (null: none).
        /// Returns the titles of the dialogs in the order they opened; dijalozi, if given, gets the dialogs.
        /// </summary>
        public static List<string> OdgovoriNaDijaloge(Action radnja, Func<string, string> upis = null, List<Form> dijalozi = null)
        {
            List<string> naslovi = new List<string>();
            HashSet<Form> otvoreni = new HashSet<Form>();
            Timer tajmer = new Timer { Interval = 30 };
            tajmer.Tick += (s, e) =>
            {
                Form[] forme;
                try { forme = Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { return; }
                lock (otvoreni)
                {
                    foreach (Form f in forme.Where(f => f.Visible && f.Modal && otvoreni.Add(f)))
                    {
                        naslovi.Add(f.Text);
                        dijalozi?.Add(f);
                        f.BeginInvoke((MethodInvoker)(() =>
                        {
                            TextBox polje = f.Controls.OfType<TextBox>().FirstOrDefault();
                            if (polje != null && upis?.Invoke(f.Text) != null) polje.Text = upis(f.Text);
                            Button dugme = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Prenesi podatak" || b.Text == "Izlaz");
                            if (dugme != null) dugme.PerformClick(); else f.Close();
                            lock (otvoreni) otvoreni.Remove(f);
                        }));
                    }
                }
            };
            tajmer.Start();
            try { radnja(); }
            finally { tajmer.Dispose(); }
            return naslovi;
        }
    }
}
