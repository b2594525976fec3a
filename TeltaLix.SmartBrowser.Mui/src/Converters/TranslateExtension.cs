/*
 * A XAML markup extension that looks up a localized string by key when the markup is loaded. It
 * appends a postfix and can uppercase the result, and each property can also be set positionally
 * through its constructor argument name.
 */
using System;
using System.Windows.Markup;
using Ac.Mui;

namespace TeltaLix.SmartBrowser.Mui.Converters;

public class TranslateExtension : MarkupExtension
{
    string? _key;

    string? _defaultValue;
    [ConstructorArgument("defaultValue")]
    public string? DefaultValue
    {
        get => this._defaultValue;
        set => this._defaultValue = value;
    }


    /// <summary>
    /// Empty by default, so the concatenation adds nothing unless Postfix is set.
    /// </summary>
    string _postfix = "";


    public TranslateExtension()
    {
    }


    public TranslateExtension(string key, string defaultValue)
    {
        this._key = key;
        this._defaultValue = defaultValue;
    }


    [ConstructorArgument("key")]
    public string? Key
    {
        get => this._key;
        set => this._key = value;
    }


    [ConstructorArgument("postfix")]
    public string Postfix
    {
        get => this._postfix;
        set => this._postfix = value;
    }


    public bool ToUpper { get; set; }


    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        // A non-null default selects the two-argument lookup overload. The postfix is added after
        // the lookup, so ToUpper also affects it.
        string str = this._defaultValue != null ? Localization.GetString(this._key!, this._defaultValue ) + this._postfix : Localization.GetString(this._key!) + this._postfix;

        if (this.ToUpper)
        {
            // Parameterless ToUpper uses the current culture's casing rules.
            str = str.ToUpper();
        }

        return str;
    }
}
