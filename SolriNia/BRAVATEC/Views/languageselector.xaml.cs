/*
 * Lists country display names in a ComboBox and exposes the country code behind the current choice
 * as SelectedLanguage. A static constructor builds, once per process, a name-to-code dictionary
 * and a name list from Dlg.countrys(), and every instance uses that same list as its items.
 * Loading and DataContext changes reset the choice to ApplicationSettingsVM.Instance.CountryCode,
 * while a user's pick maps the chosen name back to its code.
 */
using DalreLor;

using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace SolriNia.BRAVATEC.Views
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed.")]
    public class LanguageSelector : ComboBox
    {
        #region Fields
        private static readonly Dictionary<string, string> _Languages = null;
        private static readonly List<string> _DisplayNames = null;
        public static readonly DependencyProperty SelectedLanguageProperty = null;
        #endregion

        #region Constructors
        static LanguageSelector()
        {
            LanguageSelector._Languages = null;
            LanguageSelector._DisplayNames = null;
            // SelectedLanguage pushes to its source on every change rather than on lost focus. It
            // is not two-way by default, so a binding must request that mode.
            LanguageSelector.SelectedLanguageProperty = DependencyProperty.Register(
                "SelectedLanguage",
                typeof(string),
                typeof(LanguageSelector),
                new FrameworkPropertyMetadata
                {
                    DefaultUpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged
                });
            LanguageSelector._Languages = new Dictionary<string, string>();
            LanguageSelector._DisplayNames = new List<string>();

            DataItem LclCountrys = Dlg.countrys();
            object[] lclCountryArray = null;
            // A null country item or a null key list leaves both collections empty, so the
            // selector shows no entries.
            if (LclCountrys != null)
            {
                LclCountrys.getKeyList(ref lclCountryArray);
            }
            if (lclCountryArray != null)
            {
                for (int i = 0; i < lclCountryArray.Length; i++)
                {
                    string CKey = (string)lclCountryArray[i];
                    string lclCountryName = "";
                    // Keys whose name lookup fails are skipped. If two codes share a name, the
                    // dictionary keeps the later code, while the list holds the name twice.
                    if (LclCountrys.get(CKey, ref lclCountryName))
                    {
                        LanguageSelector._Languages[lclCountryName] = CKey;
                        LanguageSelector._DisplayNames.Add(lclCountryName);
                    }
                }
            }
        }

        /// <summary>Constructs the language selector.</summary>
        public LanguageSelector()
        {
            // Assigned the shared static list, so every instance shows the same entries.
            this.ItemsSource = LanguageSelector._DisplayNames;

            this.DataContextChanged += new DependencyPropertyChangedEventHandler( 
            (sender, e) =>
            {
                SetDefault();
            }
            );
            this.Loaded += new RoutedEventHandler(
            (sender, e) =>
            {
                SetDefault();
            });
            this.SelectionChanged += new SelectionChangedEventHandler(
            (sender, e) =>
            {
                // The range check excludes -1, which means no selection. A valid index gives the
                // name, and the name gives the code.
                if (this.SelectedIndex >= 0 && this.SelectedIndex < LanguageSelector._DisplayNames.Count)
                {
                    string displayName = LanguageSelector._DisplayNames[this.SelectedIndex];
                    if (LanguageSelector._Languages.ContainsKey(displayName))
                    {
                        this.SelectedLanguage = LanguageSelector._Languages[displayName];
                    }
                }
            });
        }
        #endregion

        #region Methods
        private static void Select(LanguageSelector selector, string countryCode)
        {
            // Reverse lookup by value: the first entry with a matching code gives the display
            // name. With no match the key is null, and unless a null name is listed, IndexOf gives
            // -1 and the selection is left alone.
            string displayName = LanguageSelector._Languages.FirstOrDefault(x => x.Value == countryCode).Key;
            int index = LanguageSelector._DisplayNames.IndexOf(displayName);

            // Skipping an unchanged index avoids raising SelectionChanged again.
            if (index >= 0 && selector.SelectedIndex != index)
            {
                selector.SelectedIndex = index;
            }
        }

        private void SetDefault()
        {
            // Sets the code first and then selects its name, so the resulting SelectionChanged
            // writes the dictionary's code for that name back to SelectedLanguage.
            this.SelectedLanguage = SolriNia.BRAVATEC.VMs.ApplicationSettingsVM.Instance.CountryCode;
            LanguageSelector.Select(this, this.SelectedLanguage);
        }
        #endregion

        #region Properties

        /// <summary>Gets or sets the selected language.</summary>
        public string SelectedLanguage
        {
            get
            {
                return (string)this.GetValue(LanguageSelector.SelectedLanguageProperty);
            }
            set
            {
                this.SetValue(LanguageSelector.SelectedLanguageProperty, value);
            }
        }
        #endregion
    }
}
