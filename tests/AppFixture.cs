using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MelteVan.Tests
{
    /// <summary>
    /// Starts the program's state once, as Program.Main does: the settings file beside the running
    /// executable (its DataDir pointing to a fresh folder), then PubFuncs.LoadPubVars.
    /// </summary>
    public static class App
    {
        public static readonly string DataDir;
        public static readonly string ExeDir = Path.GetDirectoryName(typeof(App).Assembly.Location);

        static App()
        {
            DataDir = Path.Combine(Path.GetTempPath(), "meltevan-tests-" + Guid.NewGuid().ToString("N"), "Data");
            string settings = File.ReadAllText(Path.Combine(ExeDir, "MelteVan.exe.xml"));
            settings = settings.Replace("<key>DataDir</key>\n    <value></value>", "<key>DataDir</key>\n    <value>" + DataDir + "</value>");
            File.WriteAllText(Application.ExecutablePath + ".xml", settings);
            PubFuncs.LoadPubVars();
        }

        public static void Start()
        {
        }
    }

    /// <summary>
    /// Drives the windows a user sees: private controls, modal dialogs and message boxes.
    /// </summary>
    public static class Ui
    {
        public static T Get<T>(object form, string name)
        {
            Type t = form.GetType();
            while (t != null)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return (T)f.GetValue(form);
                t = t.BaseType;
            }
            throw new MissingFieldException(form.GetType().Name, name);
        }

        public static object Call(object target, string method, params object[] args)
        {
            Type t = target.GetType();
            while (t != null)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m != null)
                    return m.Invoke(target, args);
                t = t.BaseType;
            }
            throw new MissingMethodException(target.GetType().Name, method);
        }

        /// <summary>
        /// Each time a window whose type name is <paramref name="typeName"/> opens (a modal dialog or a
        /// message box), runs <paramref name="act"/> on it; returns the texts of the message boxes met.
        /// </summary>
        public static System.Collections.Generic.List<string> OnWindow(string typeName, Action<Form> act)
        {
            var seen = new System.Collections.Generic.HashSet<Form>();
            var texts = new System.Collections.Generic.List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name == typeName && f.Visible && seen.Add(f))
                    {
                        texts.Add(MessageText(f));
                        act(f);
                        return;
                    }
                }
            };
            timer.Start();
            handlers.Add(timer);
            return texts;
        }

        /// <summary>Answers every message box with the button of <paramref name="answer"/>.</summary>
        public static System.Collections.Generic.List<string> AnswerMessages(DialogResult answer)
        {
            return OnWindow("MessageBoxForm", f => Press(f, answer));
        }

        static readonly System.Collections.Generic.List<Timer> handlers = new System.Collections.Generic.List<Timer>();

        public static void StopAll()
        {
            foreach (Timer t in handlers)
                t.Dispose();
            handlers.Clear();
        }

        static void Press(Form box, DialogResult answer)
        {
            foreach (Control c in box.Controls)
            {
                Button b = c as Button;
                if (b != null && (b.DialogResult == answer || b.Text.Replace("&", "") == answer.ToString()))
                {
                    b.PerformClick();
                    return;
                }
            }
            box.Close();
        }

        static string MessageText(Form box)
        {
            FieldInfo f = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return f == null ? box.Text : (string)f.GetValue(box);
        }
    }
}
