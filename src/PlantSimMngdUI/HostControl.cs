using System;
using System.Windows.Forms.Integration;
using System.Windows.Forms;
using System.Windows.Threading;
using System.Windows;

namespace PlantSimMngdUI
{
	/// <summary>
	/// Class HostControl.
	/// Hosts a WPF element as a child control inside a Windows Forms control.
	/// </summary>
	class HostControl : Control
	{
		ElementHost m_host;

		public HostControl()
		{
			bool ok = false;

			try
			{
				InitializeComponent();

				ok = true;
			}
			finally
			{
				// If InitializeComponent throws, the half-built control is disposed before the
				// exception leaves the constructor.
				if (!ok)
				{
					Dispose(true);
				}
			}
		}

		public void SetClientControl(UIElement client)
		{
			m_host.Child = client;
		}

		public UIElement GetClientControl()
		{
			return m_host.Child;
		}

		protected void InitializeComponent()
		{
			m_host = new ElementHost();
			m_host.Dock = DockStyle.Fill;
			this.Controls.Add(m_host);
		}

		protected override void OnResize(EventArgs e)
		{
			if (!Visible)
			{
				base.OnResize(e); // Hidden: stays hidden.
				return;
			}

			// The control is hidden while it resizes and shown again in finally, even when
			// base.OnResize throws.
			Visible = false;
			try
			{
				base.OnResize(e);
			}
			finally
			{
				Visible = true;
			}
		}
	}
}
