/*
 * Shows one printer's profiles in a drop-down so the user can pick one as the default, with a
 * read-only notes box for the chosen profile. LoadProfile fills the list behind a placeholder at
 * index 0 and records the last-selected profile's position as savedIndex. HasChanges,
 * GetChangeDescription, ResetToSaved and ApplyChanges all work from that saved index and the
 * current combo text, so LoadProfile has to run before any of them. Selection changes refresh the
 * notes and raise Changed. Each event's add and remove swap its delegate field with a
 * compare-exchange loop instead of a lock.
 */
using System;
using System.Windows.Forms;

public sealed class SettingsPanel : UserControl, IConfigurable
{
	private EventHandler appliedHandlers;

	private EventHandler changedHandlers;

	private EventHandler<ItemChangedArgs> itemChangedHandlers;

	private EventHandler propertiesRequestedHandlers;

	/// <summary>
	/// Set by LoadProfile; the other methods read the printer name and device-mode handle from it.
	/// </summary>
	private PrinterNativeApi.PrinterProfile profile;

	/// <summary>
	/// Combo index of the last recorded profile, or 0 (the placeholder) when no name matches;
	/// HasChanges and ResetToSaved work from it.
	/// </summary>
	private int savedIndex;

	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.Label titleLabel;

	private System.Windows.Forms.ComboBox profileComboBox;

	private System.Windows.Forms.Label notesLabel;

	private System.Windows.Forms.TextBox notesTextBox;

	public event EventHandler Applied
	{
		add
		{
			// The loop repeats until no other thread has replaced the delegate between the read
			// and the compare-exchange, so concurrent subscribers are not lost.
			EventHandler current = appliedHandlers;
			EventHandler original;
			do
			{
				original = current;
				EventHandler updated = (EventHandler)System.Delegate.Combine(original, value);
				current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref appliedHandlers, updated, original);
			}
			while ((object)current != original);
		}
		remove
		{
			EventHandler current = appliedHandlers;
			EventHandler original;
			do
			{
				original = current;
				EventHandler updated = (EventHandler)System.Delegate.Remove(original, value);
				current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref appliedHandlers, updated, original);
			}
			while ((object)current != original);
		}
	}

	public event EventHandler Changed
	{
		add
		{
			EventHandler current = changedHandlers;
			EventHandler original;
			do
			{
				original = current;
				EventHandler updated = (EventHandler)System.Delegate.Combine(original, value);
				current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref changedHandlers, updated, original);
			}
			while ((object)current != original);
		}
		remove
		{
			EventHandler current = changedHandlers;
			EventHandler original;
			do
			{
				original = current;
				EventHandler updated = (EventHandler)System.Delegate.Remove(original, value);
				current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref changedHandlers, updated, original);
			}
			while ((object)current != original);
		}
	}

	public event EventHandler<ItemChangedArgs> ItemChanged
	{
		add
		{
			EventHandler<ItemChangedArgs> current = itemChangedHandlers;
			EventHandler<ItemChangedArgs> original;
			do
			{
				original = current;
				EventHandler<ItemChangedArgs> updated = (EventHandler<ItemChangedArgs>)System.Delegate.Combine(original, value);
				current = System.Threading.Interlocked.CompareExchange<EventHandler<ItemChangedArgs>>(ref itemChangedHandlers, updated, original);
			}
			while ((object)current != original);
		}
		remove
		{
			EventHandler<ItemChangedArgs> current = itemChangedHandlers;
			EventHandler<ItemChangedArgs> original;
			do
			{
				original = current;
				EventHandler<ItemChangedArgs> updated = (EventHandler<ItemChangedArgs>)System.Delegate.Remove(original, value);
				current = System.Threading.Interlocked.CompareExchange<EventHandler<ItemChangedArgs>>(ref itemChangedHandlers, updated, original);
			}
			while ((object)current != original);
		}
	}

	public event EventHandler PropertiesRequested
	{
		add
		{
			EventHandler current = propertiesRequestedHandlers;
			EventHandler original;
			do
			{
				original = current;
				EventHandler updated = (EventHandler)System.Delegate.Combine(original, value);
				current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref propertiesRequestedHandlers, updated, original);
			}
			while ((object)current != original);
		}
		remove
		{
			EventHandler current = propertiesRequestedHandlers;
			EventHandler original;
			do
			{
				original = current;
				EventHandler updated = (EventHandler)System.Delegate.Remove(original, value);
				current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref propertiesRequestedHandlers, updated, original);
			}
			while ((object)current != original);
		}
	}

	public void AddChanged(EventHandler handler)
	{
		Changed += handler;
	}

	public void AddApplied(EventHandler handler)
	{
		Applied += handler;
	}

	public void AddPropertiesRequested(EventHandler handler)
	{
		PropertiesRequested += handler;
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
		// Assigning a different index raises SelectedIndexChanged, which refreshes the notes and
		// fires Changed.
		profileComboBox.SelectedIndex = savedIndex;
		notesTextBox.Text = PrinterNativeApi.GetProfileDescriptionFor(profile.GetPrinterName(), profileComboBox.Text);
	}

	public string GetChangeDescription()
	{
		if (!HasChanges())
		{
			return string.Empty;
		}
		// HasChanges already guarantees the index moved, so a non-empty result always ends with
		// the quoted new profile name.
		string text = "Default printer is now: \n";
		if (savedIndex != profileComboBox.SelectedIndex)
		{
			text = text + "\"" + profileComboBox.Text + "\"\n";
		}
		return text;
	}

	public bool HasChanges()
	{
		// Choosing the placeholder never counts as a change. Example: savedIndex 2 with selection
		// 3 gives true; selection 0 or 2 gives false.
		return profileComboBox.SelectedIndex > 0 && !(profileComboBox.SelectedIndex == savedIndex);
	}

	public void ApplyChanges()
	{
		// The profile is applied before its name is stored, and FindLastSelectedIndex reads that
		// stored name on the next load.
		PrinterNativeApi.ApplyProfile(profile.GetPrinterName(), profileComboBox.Text, profile.GetDevModeHandle());
		PrinterNativeApi.SetLastSelectedProfile(profile.GetPrinterName(), profileComboBox.Text);
	}

	private int FindLastSelectedIndex()
	{
		string lastProfileName = PrinterNativeApi.GetLastSelectedProfileName(profile.GetPrinterName());
		for (int i = 0; i < profileComboBox.Items.Count; i++)
		{
			// This is an exact, case-sensitive match; if nothing matches, the method falls back to
			// 0, the placeholder.
			if ((string)profileComboBox.Items[i] == lastProfileName)
			{
				return i;
			}
		}
		return 0;
	}

	public void LoadProfile(PrinterNativeApi.PrinterProfile printerProfile, bool storeAsOriginal)
	{
		profile = printerProfile;
		int profileCount = 0;
		// A failed count query leaves the list holding only the placeholder.
		if (!PrinterNativeApi.GetNumberOfProfiles(profile.GetPrinterName(), ref profileCount))
		{
			profileCount = 0;
		}
		profileComboBox.Items.Clear();
		profileComboBox.Items.Add("Select Default Printer");
		int addedCount = 0;
		for (int i = 0; i < profileCount; i++)
		{
			string profileName = PrinterNativeApi.GetProfileNameAt(profile.GetPrinterName(), i);
			// Empty names are skipped, so combo positions can differ from native indices: for
			// profiles A, "", B, profile B lands at combo index 2.
			if (profileName != string.Empty)
			{
				profileComboBox.Items.Add(profileName);
				addedCount++;
			}
		}
		savedIndex = FindLastSelectedIndex();
		// Items.Clear reset the selection, so this assignment raises SelectedIndexChanged, and
		// Changed fires during loading too.
		profileComboBox.SelectedIndex = savedIndex;
		notesTextBox.Text = PrinterNativeApi.GetProfileDescriptionFor(profile.GetPrinterName(), profileComboBox.Text);
		// The combo is disabled when no named profile was added, leaving only the placeholder.
		profileComboBox.Enabled = (addedCount > 0);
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
		// Changed is raised after the notes are updated, passing the combo's own EventArgs
		// through.
		if (changedHandlers != null)
		{
			changedHandlers(this, e);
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
