using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace TimeImportAddin.Tests
{
	/// <summary>Closes the message boxes shown while it lives and keeps their texts.</summary>
	class MessageCatcher : IDisposable
	{
		private readonly Timer closer = new Timer { Interval = 100 };
		public readonly List<string> Messages = new List<string>();

		public MessageCatcher()
		{
			closer.Tick += delegate
			{
				foreach (Form open in new List<Form>(GetOpenForms()))
				{
					if (open.GetType().Name.Contains("MessageBox"))
					{
						Messages.Add(TextOf(open));
						open.Close();
					}
				}
			};
			closer.Start();
		}

		private static IEnumerable<Form> GetOpenForms()
		{
			foreach (Form open in Application.OpenForms)
				yield return open;
		}

		/// <summary>Mono's message box draws its text; it keeps it in a private field.</summary>
		private static string TextOf(Form box)
		{
			return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
		}

		public virtual void Dispose()
		{
			closer.Dispose();
		}
	}

	/// <summary>
	/// Drives a wizard form as a user does: finds controls by name and clicks the wizard's own
	/// buttons; the messages it shows are kept in Messages.
	/// </summary>
	class WizardDriver : MessageCatcher
	{
		private readonly Form form;

		public WizardDriver(Form form)
		{
			this.form = form;
			form.Show();
			Application.DoEvents();
		}

		public T Find<T>(string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		public void Next(int times = 1)
		{
			for (int i = 0; i < times; i++)
			{
				Find<Button>("nextButton").PerformClick();
				Application.DoEvents();
			}
		}

		/// <summary>Closes the form if it is still open, and stops catching messages.</summary>
		public override void Dispose()
		{
			if (!form.IsDisposed)
				form.Close();
			base.Dispose();
		}

		public void Finish()
		{
			Find<Button>("finishButton").PerformClick();
			Application.DoEvents();
			Dispose();
		}
	}
}
