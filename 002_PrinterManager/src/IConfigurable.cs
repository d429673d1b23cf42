/*
 * Defines the contract of a settings page: registering handlers, loading a profile, then
 * reporting, describing, validating, applying or reverting its pending changes against the stored
 * original values.
 */
using System;

/// <summary>
/// A settings page of SettingsForm.
/// </summary>
public interface IConfigurable
{
    void AddChanged(EventHandler handler);

    void AddApplied(EventHandler handler);

    void AddItemChanged(EventHandler<ItemChangedArgs> handler);

    void AddPropertiesRequested(EventHandler handler);

    void LoadProfile(PrinterNativeApi.PrinterProfile profile, bool storeAsOriginal);

    bool HasChanges();

    bool CanApply();

    void ApplyChanges();

    void ResetToSaved();

    string GetChangeDescription();
}
