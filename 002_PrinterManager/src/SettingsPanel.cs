using System;
using System.Windows.Forms;

public sealed class SettingsPanel : UserControl, IConfigurable
{
	private EventHandler changingHandlers;

	private EventHandler committedHandlers;

	private EventHandler<ItemChangedArgs> itemChangedHandlers;

	private EventHandler closingHandlers;

	private PrinterNativeApi.PrinterProfile profile;

	private int savedIndex;

	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.Label titleLabel;

	private System.Windows.Forms.ComboBox profileComboBox;

	private System.Windows.Forms.Label notesLabel;

	private System.Windows.Forms.TextBox notesTextBox;

	public event EventHandler Changing
	{
		add
		{
			EventHandler eventHandler = changingHandlers;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value2 = (EventHandler)System.Delegate.Combine(eventHandler2, value);
				eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref changingHandlers, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}
		remove
		{
			EventHandler eventHandler = changingHandlers;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value2 = (EventHandler)System.Delegate.Remove(eventHandler2, value);
				eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref changingHandlers, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}
	}

	public event EventHandler Committed
	{
		add
		{
			EventHandler eventHandler = committedHandlers;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value2 = (EventHandler)System.Delegate.Combine(eventHandler2, value);
				eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref committedHandlers, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}
		remove
		{
			EventHandler eventHandler = committedHandlers;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value2 = (EventHandler)System.Delegate.Remove(eventHandler2, value);
				eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref committedHandlers, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}
	}

	public event EventHandler<ItemChangedArgs> ItemChanged
	{
		add
		{
			EventHandler<ItemChangedArgs> eventHandler = itemChangedHandlers;
			EventHandler<ItemChangedArgs> eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler<ItemChangedArgs> value2 = (EventHandler<ItemChangedArgs>)System.Delegate.Combine(eventHandler2, value);
				eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler<ItemChangedArgs>>(ref itemChangedHandlers, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}
		remove
		{
			EventHandler<ItemChangedArgs> eventHandler = itemChangedHandlers;
			EventHandler<ItemChangedArgs> eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler<ItemChangedArgs> value2 = (EventHandler<ItemChangedArgs>)System.Delegate.Remove(eventHandler2, value);
				eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler<ItemChangedArgs>>(ref itemChangedHandlers, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}
	}

	public event EventHandler Closing
	{
		add
		{
			EventHandler eventHandler = closingHandlers;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value2 = (EventHandler)System.Delegate.Combine(eventHandler2, value);
				eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref closingHandlers, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}
		remove
		{
			EventHandler eventHandler = closingHandlers;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value2 = (EventHandler)System.Delegate.Remove(eventHandler2, value);
				eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref closingHandlers, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}
	}

	public void AddChanged(EventHandler handler)
	{
		Committed += handler;
	}

	public void AddApplied(EventHandler handler)
	{
		Changing += handler;
	}

	public void AddPropertiesRequested(EventHandler handler)
	{
		Closing += handler;
	}

	public void AddItemChanged(EventHandler<ItemChangedArgs> handler)
	{
		ItemChanged += handler;
	}

	public SettingsPanel()
	{
		InitializeComponent();
	}

	public void ResetToSaved()
	{
		profileComboBox.SelectedIndex = savedIndex;
		notesTextBox.Text = PrinterNativeApi.GetProfileDescriptionFor(profile.GetPrinterName(), profileComboBox.Text);
	}

	public string GetChangeDescription()
	{
		if (!HasChanges())
		{
			return string.Empty;
		}
		string text = "Default printer is now: \n";
		if (savedIndex != profileComboBox.SelectedIndex)
		{
			text = text + "\"" + profileComboBox.Text;
		}
		return text;
	}

	public bool HasChanges()
	{
		return profileComboBox.SelectedIndex > 0 && !(profileComboBox.SelectedIndex == savedIndex);
	}

	public void ApplyChanges()
	{
		PrinterNativeApi.ApplyProfile(profile.GetPrinterName(), profileComboBox.Text, profile.GetDevModeHandle());
		PrinterNativeApi.SetLastSelectedProfile(profile.GetPrinterName(), profileComboBox.Text);
	}

	private int FindLastSelectedIndex()
	{
		string text = PrinterNativeApi.GetLastSelectedProfileName(profile.GetPrinterName());
		for (int i = 0; i < profileComboBox.Items.Count; i++)
		{
			if ((string)profileComboBox.Items[i] == text)
			{
				return i;
			}
		}
		return 0;
	}

	public void LoadProfile(PrinterNativeApi.PrinterProfile printerProfile, bool initial)
	{
		profile = printerProfile;
		int num = 0;
		if (!PrinterNativeApi.GetNumberOfProfiles(profile.GetPrinterName(), ref num))
		{
			num = 0;
		}
		profileComboBox.Items.Clear();
		profileComboBox.Items.Add("Select Default Printer");
		int num2 = 0;
		for (int i = 0; i < num; i++)
		{
			string text = PrinterNativeApi.GetProfileNameAt(profile.GetPrinterName(), i);
			if (text != string.Empty)
			{
				profileComboBox.Items.Add(text);
				num2++;
			}
		}
		savedIndex = FindLastSelectedIndex();
		profileComboBox.SelectedIndex = savedIndex;
		notesTextBox.Text = PrinterNativeApi.GetProfileDescriptionFor(profile.GetPrinterName(), profileComboBox.Text);
		profileComboBox.Enabled = (num2 > 0);
	}

	public bool CanApply()
	{
		return true;
	}

	private void SettingsPanel_Load(object sender, EventArgs e)
	{
	}

	private void profileComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		notesTextBox.Text = PrinterNativeApi.GetProfileDescriptionFor(profile.GetPrinterName(), profileComboBox.Text);
		if (committedHandlers != null)
		{
			committedHandlers(this, e);
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		titleLabel = new System.Windows.Forms.Label();
		profileComboBox = new System.Windows.Forms.ComboBox();
		notesLabel = new System.Windows.Forms.Label();
		notesTextBox = new System.Windows.Forms.TextBox();
		base.SuspendLayout();
		titleLabel.AutoSize = true;
		titleLabel.Location = new System.Drawing.Point(3, 12);
		titleLabel.Name = "label1";
		titleLabel.Size = new System.Drawing.Size(138, 13);
		titleLabel.TabIndex = 0;
		titleLabel.Text = "Default Printer Selection";
		profileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		profileComboBox.FormattingEnabled = true;
		profileComboBox.Location = new System.Drawing.Point(6, 28);
		profileComboBox.Name = "comboBox1";
		profileComboBox.Size = new System.Drawing.Size(320, 21);
		profileComboBox.TabIndex = 1;
		profileComboBox.SelectedIndexChanged += profileComboBox_SelectedIndexChanged;
		notesLabel.AutoSize = true;
		notesLabel.Location = new System.Drawing.Point(3, 72);
		notesLabel.Name = "label2";
		notesLabel.Size = new System.Drawing.Size(216, 13);
		notesLabel.TabIndex = 2;
		notesLabel.Text = "Notes: (Selected Printer Descriptions)";
		notesTextBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		notesTextBox.Location = new System.Drawing.Point(6, 88);
		notesTextBox.Multiline = true;
		notesTextBox.Name = "textBox1";
		notesTextBox.ReadOnly = true;
		notesTextBox.Size = new System.Drawing.Size(521, 311);
		notesTextBox.TabIndex = 3;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.Controls.Add(notesTextBox);
		base.Controls.Add(notesLabel);
		base.Controls.Add(profileComboBox);
		base.Controls.Add(titleLabel);
		base.Name = "PrinterConfig";
		base.Size = new System.Drawing.Size(530, 414);
		base.Load += SettingsPanel_Load;
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
