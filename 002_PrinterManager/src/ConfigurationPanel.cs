/*
 * Shows and edits the send-by-email settings of a printer profile in a WinForms user control. Each
 * value is read and written through PrinterNativeApi calls on the profile's dev-mode handle.
 * LoadProfile must run first: it stores the profile, fills the controls and, when asked, copies
 * every value into the original fields. HasChanges, GetChangeDescription, ResetToSaved and
 * ApplyChanges compare against those copies. Every control handler raises the changed event, and
 * the handlers whose control affects what is available call UpdateControlStates first. SMTP server
 * settings live in a separate options object edited through a ConnectionForm dialog, and when the
 * profile reports no email program file, loading, change checks and applying do nothing beyond
 * disabling the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

/// <summary>
/// Sealed user control whose public members form a cycle: load a profile and take a baseline, let
/// the user edit, then compare, describe, apply or reset against that baseline.
/// </summary>
public sealed class ConfigurationPanel : UserControl, IConfigurable
{
    /// <summary>
    /// Subscriber list kept by AddApplied and RemoveApplied; like the other event fields it is null
    /// while nobody is subscribed.
    /// </summary>
    private EventHandler applied;

    /// <summary>
    /// Raised by every control handler and by the SMTP and folder dialogs after an accepted edit;
    /// subscribers come through AddChanged and RemoveChanged.
    /// </summary>
    private EventHandler changed;

    private EventHandler<ItemChangedArgs> itemChanged;

    private EventHandler propertiesRequested;

    /// <summary>
    /// Assigned by LoadProfile and dereferenced by every method that needs the dev-mode handle or
    /// driver version, so those methods must not run before LoadProfile has been called.
    /// </summary>
    private PrinterNativeApi.PrinterProfile profile;

    /// <summary>
    /// The original fields below hold the baseline taken by LoadProfile when storeAsOriginal is
    /// true; until then they keep their defaults of false, zero or the empty string.
    /// </summary>
    private bool originalSendInEmail;

    /// <summary>
    /// Baseline client choice: 0 when the default-client radio button was checked at load, 1
    /// otherwise.
    /// </summary>
    private int originalClientType;

    /// <summary>
    /// Baseline send mode: 0 for silent, 1 for ask-for-address, 2 for manual, derived from
    /// whichever radio button was checked at load.
    /// </summary>
    private int originalSendMode;

    private bool originalDeleteFiles;

    private bool originalContentBased;

    private bool originalSimpleContentBased;

    private bool originalLogging;

    private bool originalAuditLogging;

    /// <summary>
    /// Baseline SMTP settings, filled with CopyFrom so later edits to the working object are not
    /// seen here.
    /// </summary>
    private PrinterNativeApi.DocumentOptions originalSmtpOptions;

    /// <summary>
    /// Working SMTP settings, loaded from the profile, replaced by the ConnectionForm result and
    /// written out by ApplyChanges.
    /// </summary>
    private PrinterNativeApi.DocumentOptions smtpOptions;

    private IContainer components;

    private string originalSenderName = string.Empty;

    private string originalTo = string.Empty;

    private string originalCc = string.Empty;

    private string originalBcc = string.Empty;

    private string originalSubject = string.Empty;

    private string originalBody = string.Empty;

    private string originalLogDir = string.Empty;

    private string originalAuditLogDir = string.Empty;

    public ConfigurationPanel()
    {
        // Both options objects are created before InitializeComponent, so they exist before any
        // loading, comparison or reset touches them.
        this.originalSmtpOptions = new PrinterNativeApi.DocumentOptions();
        this.smtpOptions = new PrinterNativeApi.DocumentOptions();
        this.InitializeComponent();
    }

    /// <summary>
    /// Recomputes the Enabled state of every dependent control from the current check states and
    /// the profile, so it must run after any change to those states and after every load or reset.
    /// </summary>
    private void UpdateControlStates()
    {
        // Without an email program file the master checkbox itself is disabled and every group
        // below is disabled along with it.
        bool enabled = PrinterNativeApi.EmailProgramFileExists(this.profile.GetDevModeHandle());
        this.sendInEmailCheckBox.Enabled = enabled;
        if (enabled)
        {
            // When the program file exists, the groups follow the master checkbox instead, so
            // unchecking it disables everything below even though the stored values stay in the
            // controls.
            enabled = this.sendInEmailCheckBox.Checked;
        }
        this.emailClientGroupBox.Enabled = enabled;
        this.messageGroupBox.Enabled = enabled;
        this.contentBasedGroupBox.Enabled = enabled;
        this.loggingGroupBox.Enabled = enabled;
        // Depends only on the SMTP radio button; inside a disabled group box the button is still
        // unusable because WinForms disables a group's children with it.
        this.smtpSettingsButton.Enabled = this.smtpClientRadioButton.Checked;
        this.logDirTextBox.Enabled = this.loggingCheckBox.Checked;
        this.logDirBrowseButton.Enabled = this.loggingCheckBox.Checked;
        // The manual send mode needs no preset addresses or text, so all six message fields are
        // disabled while it is checked.
        enabled = !this.manualSendingRadioButton.Checked;
        this.senderNameTextBox.Enabled = enabled;
        this.toTextBox.Enabled = enabled;
        this.ccTextBox.Enabled = enabled;
        this.bccTextBox.Enabled = enabled;
        this.subjectTextBox.Enabled = enabled;
        this.bodyTextBox.Enabled = enabled;
        // Audit logging is offered only when the driver version is at least 1440; below that it is
        // forced off and disabled.
        if (this.profile.GetDriverVersion() >= 1440)
        {
            this.auditLogDirTextBox.Enabled = this.auditLoggingCheckBox.Checked;
            this.auditLogDirBrowseButton.Enabled = this.auditLoggingCheckBox.Checked;
            return;
        }
        // If the box was checked, this assignment raises auditLoggingCheckBox_CheckedChanged,
        // which re-enters this method once and raises changed; the second pass finds it already
        // unchecked and raises nothing.
        this.auditLoggingCheckBox.Checked = false;
        this.auditLoggingCheckBox.Enabled = false;
        this.auditLogDirTextBox.Enabled = false;
        this.auditLogDirBrowseButton.Enabled = false;
    }

    /// <summary>
    /// Lock-free subscribe: read the current delegate, build a combined one, and swap it in with
    /// CompareExchange only if the field still holds what was read, retrying when another thread
    /// changed it in between.
    /// </summary>
    public void AddApplied(EventHandler handler)
    {
        EventHandler eventHandler = this.applied;
        EventHandler original;
        do
        {
            original = eventHandler;
            EventHandler value = (EventHandler)Delegate.Combine(original, handler);
            eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.applied, value, original);
        }
        while (eventHandler != original);
    }

    /// <summary>
    /// Same retry loop as AddApplied, but with Delegate.Remove; removing the last handler leaves
    /// the field null, and removing a handler that is not subscribed leaves the list unchanged.
    /// </summary>
    public void RemoveApplied(EventHandler handler)
    {
        EventHandler eventHandler = this.applied;
        EventHandler original;
        do
        {
            original = eventHandler;
            EventHandler value = (EventHandler)Delegate.Remove(original, handler);
            eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.applied, value, original);
        }
        while (eventHandler != original);
    }

    /// <summary>
    /// Lock-free subscribe for itemChanged, built on the same CompareExchange retry as AddApplied.
    /// </summary>
    public void AddItemChanged(EventHandler<ItemChangedArgs> handler)
    {
        EventHandler<ItemChangedArgs> eventHandler = this.itemChanged;
        EventHandler<ItemChangedArgs> original;
        do
        {
            original = eventHandler;
            EventHandler<ItemChangedArgs> value = (EventHandler<ItemChangedArgs>)Delegate.Combine(original, handler);
            eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler<ItemChangedArgs>>(ref this.itemChanged, value, original);
        }
        while (eventHandler != original);
    }

    /// <summary>
    /// Lock-free unsubscribe for itemChanged; removing the only handler leaves the field null.
    /// </summary>
    public void RemoveItemChanged(EventHandler<ItemChangedArgs> handler)
    {
        EventHandler<ItemChangedArgs> eventHandler = this.itemChanged;
        EventHandler<ItemChangedArgs> original;
        do
        {
            original = eventHandler;
            EventHandler<ItemChangedArgs> value = (EventHandler<ItemChangedArgs>)Delegate.Remove(original, handler);
            eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler<ItemChangedArgs>>(ref this.itemChanged, value, original);
        }
        while (eventHandler != original);
    }

    /// <summary>
    /// Lock-free subscribe for propertiesRequested, using the same retry loop.
    /// </summary>
    public void AddPropertiesRequested(EventHandler handler)
    {
        EventHandler eventHandler = this.propertiesRequested;
        EventHandler original;
        do
        {
            original = eventHandler;
            EventHandler value = (EventHandler)Delegate.Combine(original, handler);
            eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.propertiesRequested, value, original);
        }
        while (eventHandler != original);
    }

    /// <summary>
    /// Lock-free unsubscribe for propertiesRequested.
    /// </summary>
    public void RemovePropertiesRequested(EventHandler handler)
    {
        EventHandler eventHandler = this.propertiesRequested;
        EventHandler original;
        do
        {
            original = eventHandler;
            EventHandler value = (EventHandler)Delegate.Remove(original, handler);
            eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.propertiesRequested, value, original);
        }
        while (eventHandler != original);
    }

    /// <summary>
    /// Puts every control back to the baseline taken by the last LoadProfile with storeAsOriginal
    /// true, and copies the SMTP baseline back into the working object. Each assignment may raise
    /// the matching change handler, so listeners see changed events during a reset.
    /// </summary>
    public void ResetToSaved()
    {
        this.sendInEmailCheckBox.Checked = this.originalSendInEmail;
        // Only the values 0 and 1 are handled; LoadProfile never stores any other value.
        switch (this.originalClientType)
        {
            case 0:
                this.defaultClientRadioButton.Checked = true;
                break;
            case 1:
                this.smtpClientRadioButton.Checked = true;
                break;
        }
        switch (this.originalSendMode)
        {
            case 0:
                this.silentSendingRadioButton.Checked = true;
                break;
            case 1:
                this.askForAddressRadioButton.Checked = true;
                break;
            case 2:
                this.manualSendingRadioButton.Checked = true;
                break;
        }
        this.senderNameTextBox.Text = this.originalSenderName;
        this.toTextBox.Text = this.originalTo;
        this.ccTextBox.Text = this.originalCc;
        this.bccTextBox.Text = this.originalBcc;
        this.subjectTextBox.Text = this.originalSubject;
        this.bodyTextBox.Text = this.originalBody;
        this.deleteFilesCheckBox.Checked = this.originalDeleteFiles;
        this.contentBasedCheckBox.Checked = this.originalContentBased;
        this.simpleContentBasedCheckBox.Checked = this.originalSimpleContentBased;
        this.loggingCheckBox.Checked = this.originalLogging;
        // For drivers older than 1440 the baseline is always false, and the UpdateControlStates
        // call at the end forces the box off in any case.
        this.auditLoggingCheckBox.Checked = this.originalAuditLogging;
        this.logDirTextBox.Text = this.originalLogDir;
        this.auditLogDirTextBox.Text = this.originalAuditLogDir;
        // CopyFrom is used rather than sharing the baseline object, so later edits cannot alter
        // the baseline.
        this.smtpOptions.CopyFrom(this.originalSmtpOptions);
        this.UpdateControlStates();
    }

    /// <summary>
    /// Builds a readable summary of pending edits by appending one decoded label fragment, the new
    /// value and a shared closing fragment for each field that differs from the baseline. It
    /// returns an empty string when HasChanges is false or when there is no email program file. The
    /// fields are checked in a fixed order: master switch, client, send mode, message fields,
    /// checkboxes, directories, SMTP settings.
    /// </summary>
    public string GetChangeDescription()
    {
        if (!this.HasChanges())
        {
            return string.Empty;
        }
        if (!PrinterNativeApi.EmailProgramFileExists(this.profile.GetDevModeHandle()))
        {
            return string.Empty;
        }
        // Fixed opening fragment, added before any per-field entries.
        string result = StringDecoder.DecodeString(-709436304);
        if (this.sendInEmailCheckBox.Checked != this.originalSendInEmail)
        {
            // Boolean values are turned into text by PrinterNativeApi.BoolToText; every entry ends
            // with the same closing fragment.
            result = string.Concat(new string[]
            {
                result,
                StringDecoder.DecodeString(-709436335),
                PrinterNativeApi.BoolToText(this.sendInEmailCheckBox.Checked),
                StringDecoder.DecodeString(-709432322)
            });
        }
        // Only a move between the two client choices is reported, and only in the direction that
        // differs from the baseline.
        if (this.originalClientType == 0 && this.smtpClientRadioButton.Checked)
        {
            result += StringDecoder.DecodeString(-709436226);
        }
        else
        {
            if (this.originalClientType == 1 && this.defaultClientRadioButton.Checked)
            {
                result += StringDecoder.DecodeString(-709436285);
            }
        }
        // Reports which send mode is now checked, provided it is not the baseline mode. Example:
        // baseline 2 (manual) and the user picks ask-for-address; silent is not checked, so the
        // first test fails, then originalSendMode != 1 holds and ask is checked, so the ask
        // fragment is appended.
        if (this.originalSendMode != 0 && this.silentSendingRadioButton.Checked)
        {
            result += StringDecoder.DecodeString(-709436193);
        }
        else
        {
            if (this.originalSendMode != 1 && this.askForAddressRadioButton.Checked)
            {
                result += StringDecoder.DecodeString(-709436110);
            }
            else
            {
                if (this.originalSendMode != 2 && this.manualSendingRadioButton.Checked)
                {
                    result += StringDecoder.DecodeString(-709436157);
                }
            }
        }
        if (this.senderNameTextBox.Text != this.originalSenderName)
        {
            result = result + StringDecoder.DecodeString(-709436068) + this.senderNameTextBox.Text + StringDecoder.DecodeString(-709432322);
        }
        if (this.toTextBox.Text != this.originalTo)
        {
            result = result + StringDecoder.DecodeString(-709436088) + this.toTextBox.Text + StringDecoder.DecodeString(-709432322);
        }
        if (this.ccTextBox.Text != this.originalCc)
        {
            result = result + StringDecoder.DecodeString(-709435971) + this.ccTextBox.Text + StringDecoder.DecodeString(-709432322);
        }
        if (this.bccTextBox.Text != this.originalBcc)
        {
            result = result + StringDecoder.DecodeString(-709435994) + this.bccTextBox.Text + StringDecoder.DecodeString(-709432322);
        }
        if (this.subjectTextBox.Text != this.originalSubject)
        {
            result = result + StringDecoder.DecodeString(-709435990) + this.subjectTextBox.Text + StringDecoder.DecodeString(-709432322);
        }
        if (this.bodyTextBox.Text != this.originalBody)
        {
            result = result + StringDecoder.DecodeString(-709436006) + this.bodyTextBox.Text + StringDecoder.DecodeString(-709432322);
        }
        if (this.deleteFilesCheckBox.Checked != this.originalDeleteFiles)
        {
            result = string.Concat(new string[]
            {
                result,
                StringDecoder.DecodeString(-709436023),
                PrinterNativeApi.BoolToText(this.deleteFilesCheckBox.Checked),
                StringDecoder.DecodeString(-709432322)
            });
        }
        if (this.contentBasedCheckBox.Checked != this.originalContentBased)
        {
            result = string.Concat(new string[]
            {
                result,
                StringDecoder.DecodeString(-709435926),
                PrinterNativeApi.BoolToText(this.contentBasedCheckBox.Checked),
                StringDecoder.DecodeString(-709432322)
            });
        }
        if (this.simpleContentBasedCheckBox.Checked != this.originalSimpleContentBased)
        {
            result = string.Concat(new string[]
            {
                result,
                StringDecoder.DecodeString(-709436874),
                PrinterNativeApi.BoolToText(this.simpleContentBasedCheckBox.Checked),
                StringDecoder.DecodeString(-709432322)
            });
        }
        if (this.loggingCheckBox.Checked != this.originalLogging)
        {
            result = string.Concat(new string[]
            {
                result,
                StringDecoder.DecodeString(-709436928),
                PrinterNativeApi.BoolToText(this.loggingCheckBox.Checked),
                StringDecoder.DecodeString(-709432322)
            });
        }
        if (this.auditLoggingCheckBox.Checked != this.originalAuditLogging)
        {
            result = string.Concat(new string[]
            {
                result,
                StringDecoder.DecodeString(-709436802),
                PrinterNativeApi.BoolToText(this.auditLoggingCheckBox.Checked),
                StringDecoder.DecodeString(-709432322)
            });
        }
        // A changed log directory is reported only while logging is checked; HasChanges counts it
        // regardless.
        if (this.loggingCheckBox.Checked && this.logDirTextBox.Text != this.originalLogDir)
        {
            result = result + StringDecoder.DecodeString(-709432365) + this.logDirTextBox.Text + StringDecoder.DecodeString(-709432322);
        }
        if (this.auditLoggingCheckBox.Checked && this.auditLogDirTextBox.Text != this.originalAuditLogDir)
        {
            result = result + StringDecoder.DecodeString(-709436844) + this.auditLogDirTextBox.Text + StringDecoder.DecodeString(-709432322);
        }
        // The SMTP entries compare the working and baseline options field by field, so they
        // describe edits made through ConnectionForm.
        if (this.smtpOptions.ServerName != this.originalSmtpOptions.ServerName)
        {
            result = result + StringDecoder.DecodeString(-709436856) + this.smtpOptions.ServerName + StringDecoder.DecodeString(-709432322);
        }
        if (this.smtpOptions.Port != this.originalSmtpOptions.Port)
        {
            // The object overload of Concat formats the integer port, so no explicit ToString is
            // needed here.
            result = string.Concat(new object[]
            {
                result,
                StringDecoder.DecodeString(-709436764),
                this.smtpOptions.Port,
                StringDecoder.DecodeString(-709432322)
            });
        }
        if (this.smtpOptions.SenderEmail != this.originalSmtpOptions.SenderEmail)
        {
            result = result + StringDecoder.DecodeString(-709436778) + this.smtpOptions.SenderEmail + StringDecoder.DecodeString(-709432322);
        }
        if (this.smtpOptions.UserName != this.originalSmtpOptions.UserName)
        {
            result = result + StringDecoder.DecodeString(-709436790) + this.smtpOptions.UserName + StringDecoder.DecodeString(-709432322);
        }
        // For the password only a fixed fragment is appended, never the value itself.
        if (this.smtpOptions.Password != this.originalSmtpOptions.Password)
        {
            result += StringDecoder.DecodeString(-709436700);
        }
        return result;
    }

    /// <summary>
    /// Returns true as soon as any control or SMTP setting differs from the baseline, and false
    /// outright when the profile has no email program file. Radio groups are tested against the
    /// stored indices, and the remaining fields are compared in one short-circuit expression.
    /// </summary>
    public bool HasChanges()
    {
        if (!PrinterNativeApi.EmailProgramFileExists(this.profile.GetDevModeHandle()))
        {
            return false;
        }
        if (this.sendInEmailCheckBox.Checked != this.originalSendInEmail)
        {
            return true;
        }
        // Because the radio buttons in a group exclude each other, checking that the baseline
        // button is still checked is enough to detect a change within that group.
        switch (this.originalClientType)
        {
            case 0:
                if (!this.defaultClientRadioButton.Checked)
                {
                    return true;
                }
                break;
            case 1:
                if (!this.smtpClientRadioButton.Checked)
                {
                    return true;
                }
                break;
        }
        switch (this.originalSendMode)
        {
            case 0:
                if (!this.silentSendingRadioButton.Checked)
                {
                    return true;
                }
                break;
            case 1:
                if (!this.askForAddressRadioButton.Checked)
                {
                    return true;
                }
                break;
            case 2:
                if (!this.manualSendingRadioButton.Checked)
                {
                    return true;
                }
                break;
        }
        // Unlike GetChangeDescription, the directory comparisons here do not depend on the logging
        // checkboxes, and the SMTP settings are compared as a whole through IsSameAs.
        return this.senderNameTextBox.Text != this.originalSenderName || this.toTextBox.Text != this.originalTo || this.ccTextBox.Text != this.originalCc || this.bccTextBox.Text != this.originalBcc || this.subjectTextBox.Text != this.originalSubject || this.bodyTextBox.Text != this.originalBody || this.deleteFilesCheckBox.Checked != this.originalDeleteFiles || this.contentBasedCheckBox.Checked != this.originalContentBased || this.simpleContentBasedCheckBox.Checked != this.originalSimpleContentBased || this.loggingCheckBox.Checked != this.originalLogging || this.auditLoggingCheckBox.Checked != this.originalAuditLogging || this.logDirTextBox.Text != this.originalLogDir || this.auditLogDirTextBox.Text != this.originalAuditLogDir || !this.smtpOptions.IsSameAs(this.originalSmtpOptions);
    }

    /// <summary>
    /// Always true; this panel has no condition that blocks applying.
    /// </summary>
    public bool CanApply()
    {
        return true;
    }

    /// <summary>
    /// Writes the control values into the profile's dev-mode data. With the master switch on, every
    /// field is written. With it off, the client type, send mode and checkboxes are still written,
    /// but most text and SMTP values are written only when they differ from the baseline. Nothing
    /// is written when the profile has no email program file.
    /// </summary>
    public void ApplyChanges()
    {
        if (!PrinterNativeApi.EmailProgramFileExists(this.profile.GetDevModeHandle()))
        {
            return;
        }
        // The master switch is always written first, whichever branch follows.
        PrinterNativeApi.SetSendInEmail(this.profile.GetDevModeHandle(), this.sendInEmailCheckBox.Checked);
        // This branch writes every message and option field, whether or not it changed.
        if (this.sendInEmailCheckBox.Checked)
        {
            if (this.defaultClientRadioButton.Checked)
            {
                PrinterNativeApi.SetEmailClientType(this.profile.GetDevModeHandle(), 0);
            }
            else
            {
                // SMTP server settings are written only when the SMTP client is chosen; the port
                // goes across as its decimal string.
                PrinterNativeApi.SetEmailClientType(this.profile.GetDevModeHandle(), 1);
                PrinterNativeApi.SetSMTPServerName(this.profile.GetDevModeHandle(), this.smtpOptions.ServerName);
                PrinterNativeApi.SetSMTPServerPort(this.profile.GetDevModeHandle(), this.smtpOptions.Port.ToString());
                PrinterNativeApi.SetSMTPSenderEmail(this.profile.GetDevModeHandle(), this.smtpOptions.SenderEmail);
                PrinterNativeApi.SetSMTPServerUser(this.profile.GetDevModeHandle(), this.smtpOptions.UserName);
                PrinterNativeApi.SetSMTPServerPwd(this.profile.GetDevModeHandle(), this.smtpOptions.Password);
                PrinterNativeApi.SetSMTPServerSSL(this.profile.GetDevModeHandle(), this.smtpOptions.UseSsl);
            }
            // The three send modes map onto two flags: silent sets only the silent flag, ask sets
            // only the ask flag, and manual clears both.
            if (this.silentSendingRadioButton.Checked)
            {
                PrinterNativeApi.SetEmailSilentSending(this.profile.GetDevModeHandle(), true);
                PrinterNativeApi.SetEmailAskForAddress(this.profile.GetDevModeHandle(), false);
            }
            else
            {
                if (this.askForAddressRadioButton.Checked)
                {
                    PrinterNativeApi.SetEmailSilentSending(this.profile.GetDevModeHandle(), false);
                    PrinterNativeApi.SetEmailAskForAddress(this.profile.GetDevModeHandle(), true);
                }
                else
                {
                    PrinterNativeApi.SetEmailSilentSending(this.profile.GetDevModeHandle(), false);
                    PrinterNativeApi.SetEmailAskForAddress(this.profile.GetDevModeHandle(), false);
                }
            }
            PrinterNativeApi.SetEmailSenderName(this.profile.GetDevModeHandle(), this.senderNameTextBox.Text);
            PrinterNativeApi.SetEmailTo(this.profile.GetDevModeHandle(), this.toTextBox.Text);
            PrinterNativeApi.SetEmailCc(this.profile.GetDevModeHandle(), this.ccTextBox.Text);
            PrinterNativeApi.SetEmailBcc(this.profile.GetDevModeHandle(), this.bccTextBox.Text);
            PrinterNativeApi.SetEmailSubject(this.profile.GetDevModeHandle(), this.subjectTextBox.Text);
            PrinterNativeApi.SetEmailBody(this.profile.GetDevModeHandle(), this.bodyTextBox.Text);
            PrinterNativeApi.SetEmailDeleteFiles(this.profile.GetDevModeHandle(), this.deleteFilesCheckBox.Checked);
            PrinterNativeApi.SetContentBasedEmail(this.profile.GetDevModeHandle(), this.contentBasedCheckBox.Checked);
            PrinterNativeApi.SetSimpleContentBasedEmail(this.profile.GetDevModeHandle(), this.simpleContentBasedCheckBox.Checked);
            PrinterNativeApi.SetEmailLogging(this.profile.GetDevModeHandle(), this.loggingCheckBox.Checked);
            // With logging on, the directory is always written. With it off, the directory is
            // written only when the box is empty, so an existing stored directory survives turning
            // logging off unless the user cleared the text.
            if (this.loggingCheckBox.Checked)
            {
                PrinterNativeApi.SetEmailLogDir(this.profile.GetDevModeHandle(), this.logDirTextBox.Text);
            }
            else
            {
                if (this.logDirTextBox.Text == string.Empty)
                {
                    PrinterNativeApi.SetEmailLogDir(this.profile.GetDevModeHandle(), this.logDirTextBox.Text);
                }
            }
            // Audit settings are written only for driver version 1440 or later. The returns inside
            // this block leave the method, since nothing follows it in this branch.
            if (this.profile.GetDriverVersion() >= 1440)
            {
                PrinterNativeApi.SetEmailAuditLogging(this.profile.GetDevModeHandle(), this.auditLoggingCheckBox.Checked);
                if (this.auditLoggingCheckBox.Checked)
                {
                    PrinterNativeApi.SetEmailAuditLogDir(this.profile.GetDevModeHandle(), this.auditLogDirTextBox.Text);
                    return;
                }
                if (this.auditLogDirTextBox.Text == string.Empty)
                {
                    PrinterNativeApi.SetEmailAuditLogDir(this.profile.GetDevModeHandle(), this.auditLogDirTextBox.Text);
                    return;
                }
            }
        }
        else
        {
            // Master switch off: the same settings are carried across, but mostly only the fields
            // that differ from the baseline are written.
            if (this.defaultClientRadioButton.Checked)
            {
                PrinterNativeApi.SetEmailClientType(this.profile.GetDevModeHandle(), 0);
            }
            else
            {
                PrinterNativeApi.SetEmailClientType(this.profile.GetDevModeHandle(), 1);
                // Each SMTP text value is written only when it differs from the baseline copy.
                if (this.smtpOptions.ServerName != this.originalSmtpOptions.ServerName)
                {
                    PrinterNativeApi.SetSMTPServerName(this.profile.GetDevModeHandle(), this.smtpOptions.ServerName);
                }
                // The port is written only when it lies between 1 and IPEndPoint.MaxPort (65535).
                // For example, 25 is written as "25", while 0 or 70000 is skipped and the stored
                // port is left as it was.
                if (this.smtpOptions.Port > 0 && this.smtpOptions.Port <= IPEndPoint.MaxPort)
                {
                    PrinterNativeApi.SetSMTPServerPort(this.profile.GetDevModeHandle(), this.smtpOptions.Port.ToString());
                }
                if (this.smtpOptions.SenderEmail != this.originalSmtpOptions.SenderEmail)
                {
                    PrinterNativeApi.SetSMTPSenderEmail(this.profile.GetDevModeHandle(), this.smtpOptions.SenderEmail);
                }
                if (this.smtpOptions.UserName != this.originalSmtpOptions.UserName)
                {
                    PrinterNativeApi.SetSMTPServerUser(this.profile.GetDevModeHandle(), this.smtpOptions.UserName);
                }
                if (this.smtpOptions.Password != this.originalSmtpOptions.Password)
                {
                    PrinterNativeApi.SetSMTPServerPwd(this.profile.GetDevModeHandle(), this.smtpOptions.Password);
                }
                // The SSL flag is written every time, without comparison.
                PrinterNativeApi.SetSMTPServerSSL(this.profile.GetDevModeHandle(), this.smtpOptions.UseSsl);
            }
            if (this.silentSendingRadioButton.Checked)
            {
                PrinterNativeApi.SetEmailSilentSending(this.profile.GetDevModeHandle(), true);
                PrinterNativeApi.SetEmailAskForAddress(this.profile.GetDevModeHandle(), false);
            }
            else
            {
                if (this.askForAddressRadioButton.Checked)
                {
                    PrinterNativeApi.SetEmailSilentSending(this.profile.GetDevModeHandle(), false);
                    PrinterNativeApi.SetEmailAskForAddress(this.profile.GetDevModeHandle(), true);
                }
                else
                {
                    PrinterNativeApi.SetEmailSilentSending(this.profile.GetDevModeHandle(), false);
                    PrinterNativeApi.SetEmailAskForAddress(this.profile.GetDevModeHandle(), false);
                }
            }
            // Message fields are written only when their text differs from the baseline.
            if (this.senderNameTextBox.Text != this.originalSenderName)
            {
                PrinterNativeApi.SetEmailSenderName(this.profile.GetDevModeHandle(), this.senderNameTextBox.Text);
            }
            if (this.toTextBox.Text != this.originalTo)
            {
                PrinterNativeApi.SetEmailTo(this.profile.GetDevModeHandle(), this.toTextBox.Text);
            }
            if (this.ccTextBox.Text != this.originalCc)
            {
                PrinterNativeApi.SetEmailCc(this.profile.GetDevModeHandle(), this.ccTextBox.Text);
            }
            if (this.bccTextBox.Text != this.originalBcc)
            {
                PrinterNativeApi.SetEmailBcc(this.profile.GetDevModeHandle(), this.bccTextBox.Text);
            }
            if (this.subjectTextBox.Text != this.originalSubject)
            {
                PrinterNativeApi.SetEmailSubject(this.profile.GetDevModeHandle(), this.subjectTextBox.Text);
            }
            if ((this.bodyTextBox.Text != this.originalBody))
            {
                PrinterNativeApi.SetEmailBody(this.profile.GetDevModeHandle(), this.bodyTextBox.Text);
            }
            // The four checkbox flags are always written in this branch.
            PrinterNativeApi.SetEmailDeleteFiles(this.profile.GetDevModeHandle(), this.deleteFilesCheckBox.Checked);
            PrinterNativeApi.SetContentBasedEmail(this.profile.GetDevModeHandle(), this.contentBasedCheckBox.Checked);
            PrinterNativeApi.SetSimpleContentBasedEmail(this.profile.GetDevModeHandle(), this.simpleContentBasedCheckBox.Checked);
            PrinterNativeApi.SetEmailLogging(this.profile.GetDevModeHandle(), this.loggingCheckBox.Checked);
            // Same directory rule as the other branch, folded into one condition: write when
            // logging is on, or when the box is empty.
            if (this.loggingCheckBox.Checked || this.logDirTextBox.Text == string.Empty)
            {
                PrinterNativeApi.SetEmailLogDir(this.profile.GetDevModeHandle(), this.logDirTextBox.Text);
            }
            // Audit settings again need driver version 1440 or later, with the same
            // write-when-on-or-empty rule for the directory.
            if (this.profile.GetDriverVersion() >= 1440)
            {
                PrinterNativeApi.SetEmailAuditLogging(this.profile.GetDevModeHandle(), this.auditLoggingCheckBox.Checked);
                if (this.auditLoggingCheckBox.Checked || this.auditLogDirTextBox.Text == string.Empty)
                {
                    PrinterNativeApi.SetEmailAuditLogDir(this.profile.GetDevModeHandle(), this.auditLogDirTextBox.Text);
                }
            }
        }
    }

    /// <summary>
    /// Stores the profile, reads every email setting from its dev-mode data into the controls and
    /// the working SMTP options, and finally recomputes control states. When storeAsOriginal is
    /// true, the loaded values also become the new baseline. When it is false, only the display
    /// changes, so HasChanges keeps comparing against the earlier baseline.
    /// </summary>
    public void LoadProfile(PrinterNativeApi.PrinterProfile printerProfile, bool storeAsOriginal)
    {
        this.profile = printerProfile;
        // Without an email program file the controls and baseline keep their previous values; the
        // controls are only disabled.
        if (!PrinterNativeApi.EmailProgramFileExists(this.profile.GetDevModeHandle()))
        {
            this.UpdateControlStates();
            return;
        }
        // Assigning Checked or Text raises the control's handler whenever the value changes, so
        // changed fires and UpdateControlStates runs while loading, before the baseline below is
        // refreshed.
        this.sendInEmailCheckBox.Checked = PrinterNativeApi.IsSendInEmail(this.profile.GetDevModeHandle());
        // Only client types 0 and 1 are mapped; any other value leaves the radio buttons as they
        // were.
        switch (PrinterNativeApi.GetEmailClientType(this.profile.GetDevModeHandle()))
        {
            case 0:
                this.defaultClientRadioButton.Checked = true;
                break;
            case 1:
                this.smtpClientRadioButton.Checked = true;
                break;
        }
        // Silent takes precedence over ask-for-address; if neither flag is set, the mode is
        // manual.
        if (PrinterNativeApi.IsEmailSilentSendingEnabled(this.profile.GetDevModeHandle()))
        {
            this.silentSendingRadioButton.Checked = true;
        }
        else
        {
            if (PrinterNativeApi.IsEmailAskForAddressEnabled(this.profile.GetDevModeHandle()))
            {
                this.askForAddressRadioButton.Checked = true;
            }
            else
            {
                this.manualSendingRadioButton.Checked = true;
            }
        }
        this.senderNameTextBox.Text = PrinterNativeApi.GetEmailSenderNameText(this.profile.GetDevModeHandle());
        this.toTextBox.Text = PrinterNativeApi.GetEmailToText(this.profile.GetDevModeHandle());
        this.ccTextBox.Text = PrinterNativeApi.GetEmailCcText(this.profile.GetDevModeHandle());
        this.bccTextBox.Text = PrinterNativeApi.GetEmailBccText(this.profile.GetDevModeHandle());
        this.subjectTextBox.Text = PrinterNativeApi.GetEmailSubjectText(this.profile.GetDevModeHandle());
        this.bodyTextBox.Text = PrinterNativeApi.GetEmailBodyText(this.profile.GetDevModeHandle());
        this.deleteFilesCheckBox.Checked = PrinterNativeApi.IsEmailDeleteFilesEnabled(this.profile.GetDevModeHandle());
        this.contentBasedCheckBox.Checked = PrinterNativeApi.IsContentBasedEmailEnabled(this.profile.GetDevModeHandle());
        this.simpleContentBasedCheckBox.Checked = PrinterNativeApi.IsSimpleContentBasedEmailEnabled(this.profile.GetDevModeHandle());
        this.loggingCheckBox.Checked = PrinterNativeApi.IsEmailLoggingEnabled(this.profile.GetDevModeHandle());
        this.logDirTextBox.Text = PrinterNativeApi.GetEmailLogDirText(this.profile.GetDevModeHandle());
        // Older drivers get audit logging cleared and an empty directory instead of a read.
        if (this.profile.GetDriverVersion() >= 1440)
        {
            this.auditLoggingCheckBox.Checked = PrinterNativeApi.IsEmailAuditLoggingEnabled(this.profile.GetDevModeHandle());
            this.auditLogDirTextBox.Text = PrinterNativeApi.GetEmailAuditLogDirText(this.profile.GetDevModeHandle());
        }
        else
        {
            this.auditLoggingCheckBox.Checked = false;
            this.auditLogDirTextBox.Text = string.Empty;
        }
        this.smtpOptions.ServerName = PrinterNativeApi.GetSmtpServerNameText(this.profile.GetDevModeHandle());
        try
        {
            // int.Parse throws on null, non-numeric or out-of-range text; any such failure falls
            // back to 25.
            this.smtpOptions.Port = int.Parse(PrinterNativeApi.GetSmtpServerPortText(this.profile.GetDevModeHandle()));
        }
        catch
        {
            this.smtpOptions.Port = 25;
        }
        this.smtpOptions.UserName = PrinterNativeApi.GetSmtpServerUserText(this.profile.GetDevModeHandle());
        this.smtpOptions.Password = PrinterNativeApi.GetSmtpServerPwdText(this.profile.GetDevModeHandle());
        this.smtpOptions.UseSsl = PrinterNativeApi.IsSMTPServerSSLEnabled(this.profile.GetDevModeHandle());
        this.smtpOptions.SenderEmail = PrinterNativeApi.GetSmtpSenderEmailText(this.profile.GetDevModeHandle());
        // The baseline is taken from the controls after loading rather than from the API values,
        // so it matches exactly what the controls display.
        if (storeAsOriginal)
        {
            this.originalSendInEmail = this.sendInEmailCheckBox.Checked;
            // Any state other than the default radio button being checked is recorded as 1.
            if (this.defaultClientRadioButton.Checked)
            {
                this.originalClientType = 0;
            }
            else
            {
                this.originalClientType = 1;
            }
            if (this.silentSendingRadioButton.Checked)
            {
                this.originalSendMode = 0;
            }
            else
            {
                if (this.askForAddressRadioButton.Checked)
                {
                    this.originalSendMode = 1;
                }
                else
                {
                    this.originalSendMode = 2;
                }
            }
            this.originalSenderName = this.senderNameTextBox.Text;
            this.originalTo = this.toTextBox.Text;
            this.originalCc = this.ccTextBox.Text;
            this.originalBcc = this.bccTextBox.Text;
            this.originalSubject = this.subjectTextBox.Text;
            this.originalBody = this.bodyTextBox.Text;
            this.originalDeleteFiles = this.deleteFilesCheckBox.Checked;
            this.originalContentBased = this.contentBasedCheckBox.Checked;
            this.originalSimpleContentBased = this.simpleContentBasedCheckBox.Checked;
            this.originalLogging = this.loggingCheckBox.Checked;
            this.originalAuditLogging = this.auditLoggingCheckBox.Checked;
            this.originalLogDir = this.logDirTextBox.Text;
            this.originalAuditLogDir = this.auditLogDirTextBox.Text;
            // The SMTP baseline is filled by copying the values, so later edits to smtpOptions do
            // not change it.
            this.originalSmtpOptions.CopyFrom(this.smtpOptions);
        }
        // Runs on both the stored and the unstored path, so control states always match the
        // freshly loaded values.
        this.UpdateControlStates();
    }

    private void ConfigurationPanel_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Toggling the master switch changes which groups are enabled, so states are refreshed before
    /// listeners are told of the change.
    /// </summary>
    private void sendInEmailCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        this.UpdateControlStates();
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    /// <summary>
    /// Switching clients raises CheckedChanged on both radio buttons, so a single switch raises
    /// changed twice.
    /// </summary>
    private void defaultClientRadioButton_CheckedChanged(object sender, EventArgs e)
    {
        this.UpdateControlStates();
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    /// <summary>
    /// Refreshing here enables or disables the SMTP settings button as this radio button changes.
    /// </summary>
    private void smtpClientRadioButton_CheckedChanged(object sender, EventArgs e)
    {
        this.UpdateControlStates();
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    /// <summary>
    /// Opens ConnectionForm modally with the working SMTP options and the profile. Only on OK are
    /// the options replaced with the dialog's result and changed raised; cancelling leaves them as
    /// they were.
    /// </summary>
    private void smtpSettingsButton_Click(object sender, EventArgs e)
    {
        using (ConnectionForm connectionForm = new ConnectionForm())
        {
            connectionForm.SmtpSettings = this.smtpOptions;
            connectionForm.Printer = this.profile;
            if (connectionForm.ShowDialog() == DialogResult.OK)
            {
                // The panel takes whatever options object the dialog returns and compares it
                // against the baseline later, so the edit shows up in HasChanges and ApplyChanges.
                this.smtpOptions = connectionForm.SmtpSettings;
                if (this.changed != null)
                {
                    this.changed(this, e);
                }
            }
        }
    }

    /// <summary>
    /// Lock-free subscribe for changed, using the same CompareExchange retry loop as AddApplied.
    /// </summary>
    public void AddChanged(EventHandler handler)
    {
        EventHandler eventHandler = this.changed;
        EventHandler original;
        do
        {
            original = eventHandler;
            EventHandler value = (EventHandler)Delegate.Combine(original, handler);
            eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.changed, value, original);
        }
        while (eventHandler != original);
    }

    /// <summary>
    /// Lock-free unsubscribe for changed; once the last handler is removed, the handlers below find
    /// the field null and raise nothing.
    /// </summary>
    public void RemoveChanged(EventHandler handler)
    {
        EventHandler eventHandler = this.changed;
        EventHandler original;
        do
        {
            original = eventHandler;
            EventHandler value = (EventHandler)Delegate.Remove(original, handler);
            eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.changed, value, original);
        }
        while (eventHandler != original);
    }

    /// <summary>
    /// Send-mode radio handlers refresh states because the manual mode disables the message text
    /// fields.
    /// </summary>
    private void silentSendingRadioButton_CheckedChanged(object sender, EventArgs e)
    {
        this.UpdateControlStates();
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void askForAddressRadioButton_CheckedChanged(object sender, EventArgs e)
    {
        this.UpdateControlStates();
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void manualSendingRadioButton_CheckedChanged(object sender, EventArgs e)
    {
        this.UpdateControlStates();
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    /// <summary>
    /// Text fields do not affect availability, so their handlers only raise changed.
    /// </summary>
    private void senderNameTextBox_TextChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void toTextBox_TextChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void ccTextBox_TextChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void bccTextBox_TextChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void subjectTextBox_TextChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void bodyTextBox_TextChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    /// <summary>
    /// The delete-files and content-based checkboxes enable nothing else, so no state refresh is
    /// needed.
    /// </summary>
    private void deleteFilesCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void contentBasedCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void simpleContentBasedCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    /// <summary>
    /// Logging toggles the log directory box and its browse button, so states are refreshed first.
    /// </summary>
    private void loggingCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        this.UpdateControlStates();
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    /// <summary>
    /// Audit logging toggles its directory box and browse button in the same way.
    /// </summary>
    private void auditLoggingCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        this.UpdateControlStates();
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void logDirTextBox_TextChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void auditLogDirTextBox_TextChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    /// <summary>
    /// Lets the user pick the log directory; on OK the path goes into the text box, whose own
    /// TextChanged handler also raises changed when the path differs.
    /// </summary>
    private void logDirBrowseButton_Click(object sender, EventArgs e)
    {
        using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
        {
            folderBrowserDialog.Description = StringDecoder.DecodeString(-709432945);
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.logDirTextBox.Text = folderBrowserDialog.SelectedPath;
                if (this.changed != null)
                {
                    this.changed(this, e);
                }
            }
        }
    }

    /// <summary>
    /// Same folder picker for the audit log directory, with its own decoded description.
    /// </summary>
    private void auditLogDirBrowseButton_Click(object sender, EventArgs e)
    {
        using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
        {
            folderBrowserDialog.Description = StringDecoder.DecodeString(-709436568);
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.auditLogDirTextBox.Text = folderBrowserDialog.SelectedPath;
                if (this.changed != null)
                {
                    this.changed(this, e);
                }
            }
        }
    }

    /// <summary>
    /// Disposes the designer component container when disposing is true, then lets the base control
    /// release the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the controls, nests them in four group boxes, sets layout, anchoring and input
    /// limits, and wires each control to its handler. Layout is suspended while this runs and
    /// resumed at the end. The MaxLength values cap input: 127 for the sender name, 1024 for each
    /// address line, 78 for the subject, 65535 for the body and 259 for each directory.
    /// </summary>
    private void InitializeComponent()
    {
        this.sendInEmailCheckBox = new System.Windows.Forms.CheckBox();
        this.emailClientGroupBox = new System.Windows.Forms.GroupBox();
        this.smtpSettingsButton = new System.Windows.Forms.Button();
        this.defaultClientRadioButton = new System.Windows.Forms.RadioButton();
        this.smtpClientRadioButton = new System.Windows.Forms.RadioButton();
        this.messageGroupBox = new System.Windows.Forms.GroupBox();
        this.manualSendingRadioButton = new System.Windows.Forms.RadioButton();
        this.askForAddressRadioButton = new System.Windows.Forms.RadioButton();
        this.silentSendingRadioButton = new System.Windows.Forms.RadioButton();
        this.deleteFilesCheckBox = new System.Windows.Forms.CheckBox();
        this.bodyTextBox = new System.Windows.Forms.TextBox();
        this.subjectTextBox = new System.Windows.Forms.TextBox();
        this.bccTextBox = new System.Windows.Forms.TextBox();
        this.ccTextBox = new System.Windows.Forms.TextBox();
        this.toTextBox = new System.Windows.Forms.TextBox();
        this.senderNameTextBox = new System.Windows.Forms.TextBox();
        this.bodyLabel = new System.Windows.Forms.Label();
        this.subjectLabel = new System.Windows.Forms.Label();
        this.bccLabel = new System.Windows.Forms.Label();
        this.ccLabel = new System.Windows.Forms.Label();
        this.toLabel = new System.Windows.Forms.Label();
        this.senderNameLabel = new System.Windows.Forms.Label();
        this.contentBasedGroupBox = new System.Windows.Forms.GroupBox();
        this.simpleContentBasedCheckBox = new System.Windows.Forms.CheckBox();
        this.contentBasedCheckBox = new System.Windows.Forms.CheckBox();
        this.loggingGroupBox = new System.Windows.Forms.GroupBox();
        this.auditLogDirBrowseButton = new System.Windows.Forms.Button();
        this.auditLogDirTextBox = new System.Windows.Forms.TextBox();
        this.auditLogDirLabel = new System.Windows.Forms.Label();
        this.auditLoggingCheckBox = new System.Windows.Forms.CheckBox();
        this.logDirBrowseButton = new System.Windows.Forms.Button();
        this.logDirTextBox = new System.Windows.Forms.TextBox();
        this.logDirLabel = new System.Windows.Forms.Label();
        this.loggingCheckBox = new System.Windows.Forms.CheckBox();
        this.emailClientGroupBox.SuspendLayout();
        this.messageGroupBox.SuspendLayout();
        this.contentBasedGroupBox.SuspendLayout();
        this.loggingGroupBox.SuspendLayout();
        this.SuspendLayout();
        this.sendInEmailCheckBox.AutoSize = true;
        this.sendInEmailCheckBox.Location = new Point(3, 3);
        this.sendInEmailCheckBox.Name = StringDecoder.DecodeString(-709436492);
        this.sendInEmailCheckBox.Size = new Size(174, 17);
        this.sendInEmailCheckBox.TabIndex = 0;
        this.sendInEmailCheckBox.Text = StringDecoder.DecodeString(-709436509);
        this.sendInEmailCheckBox.UseVisualStyleBackColor = true;
        this.sendInEmailCheckBox.CheckedChanged += new EventHandler(this.sendInEmailCheckBox_CheckedChanged);
        this.emailClientGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.emailClientGroupBox.Controls.Add(this.smtpSettingsButton);
        this.emailClientGroupBox.Controls.Add(this.defaultClientRadioButton);
        this.emailClientGroupBox.Controls.Add(this.smtpClientRadioButton);
        this.emailClientGroupBox.Location = new Point(3, 21);
        this.emailClientGroupBox.Name = StringDecoder.DecodeString(-709431538);
        this.emailClientGroupBox.Size = new Size(524, 45);
        this.emailClientGroupBox.TabIndex = 1;
        this.emailClientGroupBox.TabStop = false;
        this.emailClientGroupBox.Text = StringDecoder.DecodeString(-709436530);
        this.smtpSettingsButton.Location = new Point(315, 14);
        this.smtpSettingsButton.Name = StringDecoder.DecodeString(-709436443);
        this.smtpSettingsButton.Size = new Size(106, 23);
        this.smtpSettingsButton.TabIndex = 4;
        this.smtpSettingsButton.Text = StringDecoder.DecodeString(-709436437);
        this.smtpSettingsButton.UseVisualStyleBackColor = true;
        this.smtpSettingsButton.Click += new EventHandler(this.smtpSettingsButton_Click);
        this.defaultClientRadioButton.AutoSize = true;
        this.defaultClientRadioButton.Location = new Point(12, 17);
        this.defaultClientRadioButton.Name = StringDecoder.DecodeString(-709436473);
        this.defaultClientRadioButton.Size = new Size(134, 17);
        this.defaultClientRadioButton.TabIndex = 2;
        this.defaultClientRadioButton.TabStop = true;
        this.defaultClientRadioButton.Text = StringDecoder.DecodeString(-709436470);
        this.defaultClientRadioButton.UseVisualStyleBackColor = true;
        this.defaultClientRadioButton.CheckedChanged += new EventHandler(this.defaultClientRadioButton_CheckedChanged);
        this.smtpClientRadioButton.AutoSize = true;
        this.smtpClientRadioButton.Location = new Point(173, 17);
        this.smtpClientRadioButton.Name = StringDecoder.DecodeString(-709437397);
        this.smtpClientRadioButton.Size = new Size(105, 17);
        this.smtpClientRadioButton.TabIndex = 3;
        this.smtpClientRadioButton.TabStop = true;
        this.smtpClientRadioButton.Text = StringDecoder.DecodeString(-709437410);
        this.smtpClientRadioButton.UseVisualStyleBackColor = true;
        this.smtpClientRadioButton.CheckedChanged += new EventHandler(this.smtpClientRadioButton_CheckedChanged);
        this.messageGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.messageGroupBox.Controls.Add(this.manualSendingRadioButton);
        this.messageGroupBox.Controls.Add(this.askForAddressRadioButton);
        this.messageGroupBox.Controls.Add(this.silentSendingRadioButton);
        this.messageGroupBox.Controls.Add(this.deleteFilesCheckBox);
        this.messageGroupBox.Controls.Add(this.bodyTextBox);
        this.messageGroupBox.Controls.Add(this.subjectTextBox);
        this.messageGroupBox.Controls.Add(this.bccTextBox);
        this.messageGroupBox.Controls.Add(this.ccTextBox);
        this.messageGroupBox.Controls.Add(this.toTextBox);
        this.messageGroupBox.Controls.Add(this.senderNameTextBox);
        this.messageGroupBox.Controls.Add(this.bodyLabel);
        this.messageGroupBox.Controls.Add(this.subjectLabel);
        this.messageGroupBox.Controls.Add(this.bccLabel);
        this.messageGroupBox.Controls.Add(this.ccLabel);
        this.messageGroupBox.Controls.Add(this.toLabel);
        this.messageGroupBox.Controls.Add(this.senderNameLabel);
        this.messageGroupBox.Location = new Point(3, 68);
        this.messageGroupBox.Name = StringDecoder.DecodeString(-709437324);
        this.messageGroupBox.Size = new Size(524, 234);
        this.messageGroupBox.TabIndex = 2;
        this.messageGroupBox.TabStop = false;
        this.messageGroupBox.Text = StringDecoder.DecodeString(-709437340);
        this.manualSendingRadioButton.AutoSize = true;
        this.manualSendingRadioButton.Location = new Point(326, 15);
        this.manualSendingRadioButton.Name = StringDecoder.DecodeString(-709437375);
        this.manualSendingRadioButton.Size = new Size(197, 17);
        this.manualSendingRadioButton.TabIndex = 2;
        this.manualSendingRadioButton.TabStop = true;
        this.manualSendingRadioButton.Text = StringDecoder.DecodeString(-709437262);
        this.manualSendingRadioButton.UseVisualStyleBackColor = true;
        this.manualSendingRadioButton.CheckedChanged += new EventHandler(this.manualSendingRadioButton_CheckedChanged);
        this.askForAddressRadioButton.AutoSize = true;
        this.askForAddressRadioButton.Location = new Point(123, 15);
        this.askForAddressRadioButton.Name = StringDecoder.DecodeString(-709437311);
        this.askForAddressRadioButton.Size = new Size(203, 17);
        this.askForAddressRadioButton.TabIndex = 1;
        this.askForAddressRadioButton.TabStop = true;
        this.askForAddressRadioButton.Text = StringDecoder.DecodeString(-709437194);
        this.askForAddressRadioButton.UseVisualStyleBackColor = true;
        this.askForAddressRadioButton.CheckedChanged += new EventHandler(this.askForAddressRadioButton_CheckedChanged);
        this.silentSendingRadioButton.AutoSize = true;
        this.silentSendingRadioButton.Location = new Point(12, 15);
        this.silentSendingRadioButton.Name = StringDecoder.DecodeString(-709437243);
        this.silentSendingRadioButton.Size = new Size(111, 17);
        this.silentSendingRadioButton.TabIndex = 0;
        this.silentSendingRadioButton.TabStop = true;
        this.silentSendingRadioButton.Text = StringDecoder.DecodeString(-709437238);
        this.silentSendingRadioButton.UseVisualStyleBackColor = true;
        this.silentSendingRadioButton.CheckedChanged += new EventHandler(this.silentSendingRadioButton_CheckedChanged);
        this.deleteFilesCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.deleteFilesCheckBox.AutoSize = true;
        this.deleteFilesCheckBox.Location = new Point(12, 208);
        this.deleteFilesCheckBox.Name = StringDecoder.DecodeString(-709437140);
        this.deleteFilesCheckBox.Size = new Size(311, 17);
        this.deleteFilesCheckBox.TabIndex = 14;
        this.deleteFilesCheckBox.Text = StringDecoder.DecodeString(-709437156);
        this.deleteFilesCheckBox.UseVisualStyleBackColor = true;
        this.deleteFilesCheckBox.CheckedChanged += new EventHandler(this.deleteFilesCheckBox_CheckedChanged);
        this.bodyTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.bodyTextBox.Location = new Point(99, 156);
        this.bodyTextBox.MaxLength = 65535;
        this.bodyTextBox.Multiline = true;
        this.bodyTextBox.Name = StringDecoder.DecodeString(-709437115);
        this.bodyTextBox.ScrollBars = ScrollBars.Vertical;
        this.bodyTextBox.Size = new Size(412, 46);
        this.bodyTextBox.TabIndex = 13;
        this.bodyTextBox.TextChanged += new EventHandler(this.bodyTextBox_TextChanged);
        this.subjectTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.subjectTextBox.Location = new Point(99, 132);
        this.subjectTextBox.MaxLength = 78;
        this.subjectTextBox.Name = StringDecoder.DecodeString(-709437112);
        this.subjectTextBox.Size = new Size(412, 20);
        this.subjectTextBox.TabIndex = 12;
        this.subjectTextBox.TextChanged += new EventHandler(this.subjectTextBox_TextChanged);
        this.bccTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.bccTextBox.Location = new Point(99, 108);
        this.bccTextBox.MaxLength = 1024;
        this.bccTextBox.Name = StringDecoder.DecodeString(-709437000);
        this.bccTextBox.Size = new Size(412, 20);
        this.bccTextBox.TabIndex = 11;
        this.bccTextBox.TextChanged += new EventHandler(this.bccTextBox_TextChanged);
        this.ccTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.ccTextBox.Location = new Point(99, 84);
        this.ccTextBox.MaxLength = 1024;
        this.ccTextBox.Name = StringDecoder.DecodeString(-709437012);
        this.ccTextBox.Size = new Size(412, 20);
        this.ccTextBox.TabIndex = 10;
        this.ccTextBox.TextChanged += new EventHandler(this.ccTextBox_TextChanged);
        this.toTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.toTextBox.Location = new Point(99, 60);
        this.toTextBox.MaxLength = 1024;
        this.toTextBox.Name = StringDecoder.DecodeString(-709437039);
        this.toTextBox.Size = new Size(412, 20);
        this.toTextBox.TabIndex = 9;
        this.toTextBox.TextChanged += new EventHandler(this.toTextBox_TextChanged);
        this.senderNameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.senderNameTextBox.Location = new Point(99, 36);
        this.senderNameTextBox.MaxLength = 127;
        this.senderNameTextBox.Name = StringDecoder.DecodeString(-709437030);
        this.senderNameTextBox.Size = new Size(412, 20);
        this.senderNameTextBox.TabIndex = 8;
        this.senderNameTextBox.TextChanged += new EventHandler(this.senderNameTextBox_TextChanged);
        this.bodyLabel.AutoSize = true;
        this.bodyLabel.Location = new Point(9, 172);
        this.bodyLabel.Name = StringDecoder.DecodeString(-709431343);
        this.bodyLabel.Size = new Size(34, 13);
        this.bodyLabel.TabIndex = 7;
        this.bodyLabel.Text = StringDecoder.DecodeString(-709437045);
        this.subjectLabel.AutoSize = true;
        this.subjectLabel.Location = new Point(9, 135);
        this.subjectLabel.Name = StringDecoder.DecodeString(-709432270);
        this.subjectLabel.Size = new Size(46, 13);
        this.subjectLabel.TabIndex = 6;
        this.subjectLabel.Text = StringDecoder.DecodeString(-709436929);
        this.bccLabel.AutoSize = true;
        this.bccLabel.Location = new Point(9, 111);
        this.bccLabel.Name = StringDecoder.DecodeString(-709432278);
        this.bccLabel.Size = new Size(29, 13);
        this.bccLabel.TabIndex = 5;
        this.bccLabel.Text = StringDecoder.DecodeString(-709436948);
        this.ccLabel.AutoSize = true;
        this.ccLabel.Location = new Point(9, 87);
        this.ccLabel.Name = StringDecoder.DecodeString(-709432201);
        this.ccLabel.Size = new Size(23, 13);
        this.ccLabel.TabIndex = 4;
        this.ccLabel.Text = StringDecoder.DecodeString(-709436975);
        this.toLabel.AutoSize = true;
        this.toLabel.Location = new Point(9, 63);
        this.toLabel.Name = StringDecoder.DecodeString(-709431499);
        this.toLabel.Size = new Size(23, 13);
        this.toLabel.TabIndex = 3;
        this.toLabel.Text = StringDecoder.DecodeString(-709436965);
        this.senderNameLabel.AutoSize = true;
        this.senderNameLabel.Location = new Point(9, 39);
        this.senderNameLabel.Name = StringDecoder.DecodeString(-709432759);
        this.senderNameLabel.Size = new Size(73, 13);
        this.senderNameLabel.TabIndex = 2;
        this.senderNameLabel.Text = StringDecoder.DecodeString(-709436979);
        this.contentBasedGroupBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.contentBasedGroupBox.Controls.Add(this.simpleContentBasedCheckBox);
        this.contentBasedGroupBox.Controls.Add(this.contentBasedCheckBox);
        this.contentBasedGroupBox.Location = new Point(3, 302);
        this.contentBasedGroupBox.Name = StringDecoder.DecodeString(-709437890);
        this.contentBasedGroupBox.Size = new Size(524, 45);
        this.contentBasedGroupBox.TabIndex = 3;
        this.contentBasedGroupBox.TabStop = false;
        this.contentBasedGroupBox.Text = StringDecoder.DecodeString(-709437906);
        this.simpleContentBasedCheckBox.AutoSize = true;
        this.simpleContentBasedCheckBox.Location = new Point(234, 19);
        this.simpleContentBasedCheckBox.Name = StringDecoder.DecodeString(-709437952);
        this.simpleContentBasedCheckBox.Size = new Size(220, 17);
        this.simpleContentBasedCheckBox.TabIndex = 1;
        this.simpleContentBasedCheckBox.Text = StringDecoder.DecodeString(-709437828);
        this.simpleContentBasedCheckBox.UseVisualStyleBackColor = true;
        this.simpleContentBasedCheckBox.CheckedChanged += new EventHandler(this.simpleContentBasedCheckBox_CheckedChanged);
        this.contentBasedCheckBox.AutoSize = true;
        this.contentBasedCheckBox.Location = new Point(12, 19);
        this.contentBasedCheckBox.Name = StringDecoder.DecodeString(-709437876);
        this.contentBasedCheckBox.Size = new Size(202, 17);
        this.contentBasedCheckBox.TabIndex = 0;
        this.contentBasedCheckBox.Text = StringDecoder.DecodeString(-709437766);
        this.contentBasedCheckBox.UseVisualStyleBackColor = true;
        this.contentBasedCheckBox.CheckedChanged += new EventHandler(this.contentBasedCheckBox_CheckedChanged);
        this.loggingGroupBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.loggingGroupBox.Controls.Add(this.auditLogDirBrowseButton);
        this.loggingGroupBox.Controls.Add(this.auditLogDirTextBox);
        this.loggingGroupBox.Controls.Add(this.auditLogDirLabel);
        this.loggingGroupBox.Controls.Add(this.auditLoggingCheckBox);
        this.loggingGroupBox.Controls.Add(this.logDirBrowseButton);
        this.loggingGroupBox.Controls.Add(this.logDirTextBox);
        this.loggingGroupBox.Controls.Add(this.logDirLabel);
        this.loggingGroupBox.Controls.Add(this.loggingCheckBox);
        this.loggingGroupBox.Location = new Point(3, 347);
        this.loggingGroupBox.Name = StringDecoder.DecodeString(-709437811);
        this.loggingGroupBox.Size = new Size(524, 67);
        this.loggingGroupBox.TabIndex = 4;
        this.loggingGroupBox.TabStop = false;
        this.loggingGroupBox.Text = StringDecoder.DecodeString(-709437699);
        this.auditLogDirBrowseButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.auditLogDirBrowseButton.Location = new Point(476, 39);
        this.auditLogDirBrowseButton.Name = StringDecoder.DecodeString(-709437718);
        this.auditLogDirBrowseButton.Size = new Size(35, 20);
        this.auditLogDirBrowseButton.TabIndex = 7;
        this.auditLogDirBrowseButton.Text = StringDecoder.DecodeString(-709437758);
        this.auditLogDirBrowseButton.UseVisualStyleBackColor = true;
        this.auditLogDirBrowseButton.Click += new EventHandler(this.auditLogDirBrowseButton_Click);
        this.auditLogDirTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.auditLogDirTextBox.Location = new Point(223, 39);
        this.auditLogDirTextBox.MaxLength = 259;
        this.auditLogDirTextBox.Name = StringDecoder.DecodeString(-709437644);
        this.auditLogDirTextBox.Size = new Size(247, 20);
        this.auditLogDirTextBox.TabIndex = 6;
        this.auditLogDirTextBox.TextChanged += new EventHandler(this.auditLogDirTextBox_TextChanged);
        this.auditLogDirLabel.AutoSize = true;
        this.auditLogDirLabel.Location = new Point(147, 42);
        this.auditLogDirLabel.Name = StringDecoder.DecodeString(-709431399);
        this.auditLogDirLabel.Size = new Size(71, 13);
        this.auditLogDirLabel.TabIndex = 5;
        this.auditLogDirLabel.Text = StringDecoder.DecodeString(-709434018);
        this.auditLoggingCheckBox.AutoSize = true;
        this.auditLoggingCheckBox.Location = new Point(12, 41);
        this.auditLoggingCheckBox.Name = StringDecoder.DecodeString(-709437657);
        this.auditLoggingCheckBox.Size = new Size(122, 17);
        this.auditLoggingCheckBox.TabIndex = 4;
        this.auditLoggingCheckBox.Text = StringDecoder.DecodeString(-709437679);
        this.auditLoggingCheckBox.UseVisualStyleBackColor = true;
        this.auditLoggingCheckBox.CheckedChanged += new EventHandler(this.auditLoggingCheckBox_CheckedChanged);
        this.logDirBrowseButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.logDirBrowseButton.Location = new Point(476, 16);
        this.logDirBrowseButton.Name = StringDecoder.DecodeString(-709437686);
        this.logDirBrowseButton.Size = new Size(35, 20);
        this.logDirBrowseButton.TabIndex = 3;
        this.logDirBrowseButton.Text = StringDecoder.DecodeString(-709437758);
        this.logDirBrowseButton.UseVisualStyleBackColor = true;
        this.logDirBrowseButton.Click += new EventHandler(this.logDirBrowseButton_Click);
        this.logDirTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.logDirTextBox.Location = new Point(223, 16);
        this.logDirTextBox.MaxLength = 259;
        this.logDirTextBox.Name = StringDecoder.DecodeString(-709434001);
        this.logDirTextBox.Size = new Size(247, 20);
        this.logDirTextBox.TabIndex = 2;
        this.logDirTextBox.TextChanged += new EventHandler(this.logDirTextBox_TextChanged);
        this.logDirLabel.AutoSize = true;
        this.logDirLabel.Location = new Point(147, 19);
        this.logDirLabel.Name = StringDecoder.DecodeString(-709431310);
        this.logDirLabel.Size = new Size(71, 13);
        this.logDirLabel.TabIndex = 1;
        this.logDirLabel.Text = StringDecoder.DecodeString(-709434018);
        this.loggingCheckBox.AutoSize = true;
        this.loggingCheckBox.Location = new Point(12, 18);
        this.loggingCheckBox.Name = StringDecoder.DecodeString(-709433931);
        this.loggingCheckBox.Size = new Size(129, 17);
        this.loggingCheckBox.TabIndex = 0;
        this.loggingCheckBox.Text = StringDecoder.DecodeString(-709437598);
        this.loggingCheckBox.UseVisualStyleBackColor = true;
        this.loggingCheckBox.CheckedChanged += new EventHandler(this.loggingCheckBox_CheckedChanged);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.loggingGroupBox);
        this.Controls.Add(this.contentBasedGroupBox);
        this.Controls.Add(this.messageGroupBox);
        this.Controls.Add(this.emailClientGroupBox);
        this.Controls.Add(this.sendInEmailCheckBox);
        this.Name = StringDecoder.DecodeString(-709437625);
        this.Size = new Size(530, 414);
        base.Load += new EventHandler(this.ConfigurationPanel_Load);
        this.emailClientGroupBox.ResumeLayout(false);
        this.emailClientGroupBox.PerformLayout();
        this.messageGroupBox.ResumeLayout(false);
        this.messageGroupBox.PerformLayout();
        this.contentBasedGroupBox.ResumeLayout(false);
        this.contentBasedGroupBox.PerformLayout();
        this.loggingGroupBox.ResumeLayout(false);
        this.loggingGroupBox.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Master switch; UpdateControlStates makes every group box depend on it.
    /// </summary>
    private System.Windows.Forms.CheckBox sendInEmailCheckBox;

    private System.Windows.Forms.GroupBox emailClientGroupBox;

    private System.Windows.Forms.Button smtpSettingsButton;

    /// <summary>
    /// The two client radio buttons share emailClientGroupBox, so WinForms keeps exactly one
    /// checked once either has been set; the if/else chains above rely on this.
    /// </summary>
    private System.Windows.Forms.RadioButton defaultClientRadioButton;

    private System.Windows.Forms.RadioButton smtpClientRadioButton;

    private System.Windows.Forms.GroupBox messageGroupBox;

    /// <summary>
    /// The three send-mode radio buttons share messageGroupBox and so exclude each other, which
    /// lets the code infer manual mode from the other two being unchecked.
    /// </summary>
    private System.Windows.Forms.RadioButton manualSendingRadioButton;

    private System.Windows.Forms.RadioButton askForAddressRadioButton;

    private System.Windows.Forms.RadioButton silentSendingRadioButton;

    private System.Windows.Forms.CheckBox deleteFilesCheckBox;

    private System.Windows.Forms.TextBox bodyTextBox;

    private System.Windows.Forms.TextBox subjectTextBox;

    private System.Windows.Forms.TextBox bccTextBox;

    private System.Windows.Forms.TextBox ccTextBox;

    private System.Windows.Forms.TextBox toTextBox;

    private System.Windows.Forms.TextBox senderNameTextBox;

    private System.Windows.Forms.Label bodyLabel;

    private System.Windows.Forms.Label subjectLabel;

    private System.Windows.Forms.Label bccLabel;

    private System.Windows.Forms.Label ccLabel;

    private System.Windows.Forms.Label toLabel;

    private System.Windows.Forms.Label senderNameLabel;

    private System.Windows.Forms.GroupBox contentBasedGroupBox;

    private System.Windows.Forms.CheckBox simpleContentBasedCheckBox;

    private System.Windows.Forms.CheckBox contentBasedCheckBox;

    private System.Windows.Forms.GroupBox loggingGroupBox;

    private System.Windows.Forms.Button auditLogDirBrowseButton;

    /// <summary>
    /// Enabled only for drivers at version 1440 or later while audit logging is checked.
    /// </summary>
    private System.Windows.Forms.TextBox auditLogDirTextBox;

    private System.Windows.Forms.Label auditLogDirLabel;

    private System.Windows.Forms.CheckBox auditLoggingCheckBox;

    private System.Windows.Forms.Button logDirBrowseButton;

    /// <summary>
    /// Enabled only while logging is checked; its text is still compared and may be written even
    /// when the box is disabled.
    /// </summary>
    private System.Windows.Forms.TextBox logDirTextBox;

    private System.Windows.Forms.Label logDirLabel;

    private System.Windows.Forms.CheckBox loggingCheckBox;
}
