/*
 * Supplies a XAML value by looking up a localized string when the markup is evaluated. It passes
 * the key to Localization.GetString, adding the default when one is set, and wraps the result in
 * the prefix and postfix.
 */
using System;
using System.Windows.Markup;
using Tallenex.Mui;

namespace TeltaLix.CommonControls.UI.Converters;

public class MuiTranslateExtension : MarkupExtension
{
    private string _key;
    private string _defaultValue;

    [ConstructorArgument("defaultValue")] 
    public string DefaultValue
    {
        get { return _defaultValue; }
        set { _defaultValue = value; }
    }

    /// <summary>
    /// Postfix and prefix start empty, so concatenating them adds nothing when they are not set.
    /// </summary>
    private string _postfix = "";

    private string _prefix = "";

    public MuiTranslateExtension()
    {
        
    }
    
    public MuiTranslateExtension(string key, string defaultValue)
    {
        _key = key;
        _defaultValue = defaultValue;
    }

    [ConstructorArgument("key")]
    public string Key
    {
        get => _key;
        set => _key = value;
    }

    [ConstructorArgument("postfix")]
    public string Postfix
    {
        get => _postfix;
        set => _postfix = value;
    }

    [ConstructorArgument("prefix")]
    public string Prefix
    {
        get => _prefix;
        set => _prefix = value;
    }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        // Only a null default selects the one-argument GetString; an empty default still takes the
        // two-argument call.
        return _defaultValue != null ? _prefix + Localization.GetString(_key, _defaultValue) + _postfix : _prefix + Localization.GetString(_key) + _postfix;
    }
}
