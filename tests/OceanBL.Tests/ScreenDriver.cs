using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace SolvoRio.eManifest.OceanBL.Tests
{
	/// <summary>Drives the screens as a user would: answers message boxes and modal dialogs while the code waits on them.</summary>
	public static class ScreenDriver
	{
		/// <summary>Texts of the message boxes shown, in order.</summary>
		public static readonly List<string> Messages = new List<string>();
		static readonly Queue<string> answers = new Queue<string>();
		static readonly Dictionary<Type, Action<Form>> dialogs = new Dictionary<Type, Action<Form>>();
		static readonly FieldInfo text = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
			.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
		static readonly List<Form> answered = new List<Form>();
		static Timer timer;

		/// <summary>Clears what was seen and queued; the next message boxes get these buttons (then OK, else No/Cancel).</summary>
		public static void Reset(params string[] buttons)
		{
			Messages.Clear();
			answers.Clear();
			dialogs.Clear();
			foreach (string b in buttons) answers.Enqueue(b);
			if (timer == null)
			{
				timer = new Timer { Interval = 100 };
				timer.Tick += delegate { Tick(); };
				timer.Start();
			}
		}

		/// <summary>When a modal form of type T opens, run the action on it (it picks and confirms).</summary>
		public static void OnDialog<T>(Action<T> act) where T : Form
		{
			dialogs[typeof(T)] = f => act((T)f);
		}

		/// <summary>Lets the screen handle its pending events.</summary>
		public static void Pump()
		{
			for (int i = 0; i < 5; i++) Application.DoEvents();
		}

		static void Tick()
		{
			List<Form> open = new List<Form>(ToList(Application.OpenForms));
			answered.RemoveAll(f => !open.Contains(f));
			foreach (Form f in open)
			{
				if (answered.Contains(f) || !f.Visible) continue;
				if (text.DeclaringType.IsInstanceOfType(f))
				{
					answered.Add(f);
					Messages.Add((string)text.GetValue(f));
					Click(f, answers.Count > 0 ? answers.Dequeue() : null);
				}
				else if (f.Modal && dialogs.ContainsKey(f.GetType()))
				{
					answered.Add(f);
					Action<Form> act = dialogs[f.GetType()];
					dialogs.Remove(f.GetType());
					act(f);
				}
				else if (f.Modal)
				{
					// a dialog no test expects: close it rather than wait on it for ever
					answered.Add(f);
					Messages.Add("unexpected " + f.GetType().Name);
					f.Close();
				}
			}
		}

		static IEnumerable<Form> ToList(FormCollection forms)
		{
			foreach (Form f in forms) yield return f;
		}

		static void Click(Form box, string answer)
		{
			Button fallback = null;
			foreach (Control c in box.Controls)
			{
				Button b = c as Button;
				if (b == null) continue;
				string name = b.Text.Replace("&", "");
				if (answer != null ? name == answer : name == "OK") { b.PerformClick(); return; }
				if (name == "No" || name == "Cancel") fallback = b;
			}
			if (fallback != null) fallback.PerformClick();
		}
	}
}
