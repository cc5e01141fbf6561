/*
 * Builds the display text for an allowed template from the inherited ExtData. When IsEditOnly is
 * set, it adds EditOnlyMarker to that text; if the separator is present, the marker goes right
 * after it.
 */
using System;

namespace RalleTro.WELTERIX.Common.BE
{
    public class AbonentAllowedTemplate : ExtendedGenericEntity
    {
        #region const

        private const string KndNameSeparator = " - ";
        public const string EditOnlyMarker = "× ";

        #endregion

        #region public props

        public bool IsEditOnly { get; set; }

        public string DescriptionToShow
        {
            get
            {
                if (!IsEditOnly) return ExtData;

                // Only the first separator splits the text, because the split count is 2. For
                // example, "A - B - C" becomes "A - × B - C", and "abc" with no separator becomes
                // "× abc".
                if (ExtData.Contains(KndNameSeparator))
                {
                    string[] segments = ExtData.Split(new[] {KndNameSeparator}, 2, StringSplitOptions.None);
                    return segments[0] + KndNameSeparator + EditOnlyMarker + segments[1];
                }

                return EditOnlyMarker + ExtData;
            }
        }

        #endregion

        #region public constructors

        public AbonentAllowedTemplate() { }

        public AbonentAllowedTemplate(Guid id, string label, string extData, string description, bool isEditOnly) :
            base(id, label, extData, description)
        {
            IsEditOnly = isEditOnly;
        }

        #endregion
    }

}
