// Stand-in for the third-party wizard control library, which cannot be had: a header with the
// page's title and description, one visible page at a time, and Back, Next, Finish and Cancel.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BSC.Controls
{
	public enum WizardPageStyle { Standard, Welcome, Finish }

	public class WizardPage : Panel
	{
		public string Title { get; set; }
		public string Description { get; set; }
		public WizardPageStyle Style { get; set; }
	}

	public class Wizard : Control
	{
		private const int headerHeight = 64, buttonBarHeight = 44;
		private readonly Panel header = new Panel { BackColor = SystemColors.Window };
		private readonly Label title = new Label { Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold), Location = new Point(12, 10), AutoSize = true };
		private readonly Label description = new Label { Location = new Point(24, 32), AutoSize = true };
		private readonly PictureBox picture = new PictureBox { Size = new Size(64, 64), SizeMode = PictureBoxSizeMode.Zoom };
		private readonly Button backButton = new Button { Name = "backButton", Text = "< Back" };
		private readonly Button nextButton = new Button { Name = "nextButton", Text = "Next >" };
		private readonly Button finishButton = new Button { Name = "finishButton", Text = "Finish" };
		private readonly Button cancelButton = new Button { Name = "cancelButton", Text = "Cancel" };
		private int current = -1;

		public Wizard()
		{
			Pages = new List<WizardPage>();
			header.Controls.AddRange(new Control[] { title, description, picture });
			Controls.AddRange(new Control[] { header, backButton, nextButton, finishButton, cancelButton });
			backButton.Click += delegate { SwitchTo(current - 1); };
			nextButton.Click += delegate { SwitchTo(current + 1); };
			finishButton.Click += delegate { Close(DialogResult.OK); };
			cancelButton.Click += delegate { Close(DialogResult.Cancel); };
		}

		public List<WizardPage> Pages { get; private set; }
		public Image HeaderImage { get; set; }
		public Image WelcomeImage { get; set; }

		public event BeforeSwitchPagesEventHandler BeforeSwitchPages;

		public delegate void BeforeSwitchPagesEventHandler(object sender, BeforeSwitchPagesEventArgs e);

		public class BeforeSwitchPagesEventArgs : EventArgs
		{
			public BeforeSwitchPagesEventArgs(int oldIndex, int newIndex)
			{
				OldIndex = oldIndex;
				NewIndex = newIndex;
			}

			public int OldIndex { get; private set; }
			public int NewIndex { get; private set; }
			public bool Cancel { get; set; }
		}

		/// <summary>Pages stay hidden until they are switched to.</summary>
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (e.Control is WizardPage)
				e.Control.Visible = false;
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			if (current < 0 && Pages.Count > 0)
				ShowPage(0);
		}

		private void SwitchTo(int index)
		{
			BeforeSwitchPagesEventArgs e = new BeforeSwitchPagesEventArgs(current, index);
			if (BeforeSwitchPages != null)
				BeforeSwitchPages(this, e);
			if (!e.Cancel && !IsDisposed)
				ShowPage(index);
		}

		private void ShowPage(int index)
		{
			if (current >= 0)
				Pages[current].Visible = false;
			current = index;
			WizardPage page = Pages[index];
			title.Text = page.Title;
			description.Text = page.Description;
			picture.Image = page.Style == WizardPageStyle.Welcome ? WelcomeImage : HeaderImage;
			backButton.Enabled = index > 0 && page.Style != WizardPageStyle.Finish;
			nextButton.Enabled = index < Pages.Count - 1;
			finishButton.Enabled = index == Pages.Count - 1;
			cancelButton.Enabled = page.Style != WizardPageStyle.Finish;
			page.Visible = true;
			PerformLayout();
		}

		/// <summary>Only the page shown is placed, so a hidden page is not laid out.</summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			header.SetBounds(0, 0, Width, headerHeight);
			picture.Location = new Point(Width - picture.Width, 0);
			int top = Height - buttonBarHeight + 10, left = Width;
			foreach (Button button in new[] { cancelButton, finishButton, nextButton, backButton })
			{
				left -= button.Width + (button == finishButton || button == cancelButton ? 12 : 0);
				button.Location = new Point(left, top);
			}
			if (current >= 0)
				Pages[current].SetBounds(0, headerHeight + 1, Width, Height - headerHeight - buttonBarHeight - 1);
		}

		private void Close(DialogResult result)
		{
			Form form = FindForm();
			form.DialogResult = result;
			form.Close();
		}
	}
}
