/*
 * Describes a location by coordinates plus a collection of typed, named PlaceFields, and turns
 * those fields into text through a small template language. ToString(format) finds each {...}
 * token with a regex and asks preFormat which single field type the token resolves to. preFormat
 * picks the first alternative with fields for |, the nearest for ~, and drops a block whose &
 * parent is missing. ToString then writes the matching field names in place of the token. The Find
 * methods scan Fields, which Merge extends with another place's fields, and findNearestPlace and
 * typeFromFormatingString read type numbers out of token text for preFormat.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Jalterex.Gps
{
    public class Place : IGpsLocation
    {
        private const String toStringDelimiter = ", ";
        private const String toStringSpace = " ";
        private const String distanceStringFormat = "{0} ({1:0.0})";
        private const String distanceMark = "d";

        /// <summary>
        /// Captures the text between one pair of braces as group "format"; for "{3|4:d} x" the
        /// single match yields "3|4:d". Braces cannot nest, because the group stops at the first
        /// closing brace.
        /// </summary>
        private const String formatRegexString = "\\{(?<format>[^\\}]*)\\}";

        /// <summary>
        /// Copies only latitude and longitude. Alt stays 0, Tag null and the field list empty, and
        /// a null location throws NullReferenceException when Lat is read.
        /// </summary>
        public Place(IGpsLocation location)
        {
            this.Lat = location.Lat;
            this.Long = location.Long;
        }

        public Place() { }

        private ICollection<PlaceField> fields = new Collection<PlaceField>();

        /// <summary>
        /// An instance field initializer, so each Place builds its own compiled regex.
        /// </summary>
        private Regex formatRegex = new Regex(formatRegexString, RegexOptions.Compiled);

        public ICollection<PlaceField> Fields
        {
            get { return fields; }
            set { this.fields = value; }
        }

        #region IGpsLocation Members

        ///<summary>Latitude</summary>
        public double Lat { get; set; }

        ///<summary>Longitude</summary>
        public double Long { get; set; }

        ///<summary>Altitude (in meters)</summary>
        public int Alt { get; set; }

        ///<summary>User data</summary>
        public Object Tag { get; set; }

        #endregion

        #region Collection accessors

        /// <summary>
        /// Find first encountered placefield with given type
        /// </summary>
        /// <param name="type">PlaceField type</param>
        /// <returns>null if no field found</returns>
        public PlaceField FindFirst(PlaceFieldType type)
        {
            foreach (PlaceField field in fields)
            {
                if (field.Type == type)
                {
                    return field;
                }
            }

            return null;
        }

        /// <summary>
        /// Find nearest placefield with given type
        /// </summary>
        /// <param name="type">PlaceField type</param>
        /// <returns>null if no field found</returns>
        public PlaceField FindNearest(PlaceFieldType type)
        {
            PlaceField nearestField = null;

            foreach (PlaceField field in fields)
            {
                if (field.Type == type)
                {
                    // Only a strictly smaller distance replaces the current pick, so on equal
                    // distances the earlier field in the collection wins.
                    if (nearestField == null || field.Distance < nearestField.Distance)
                    {
                        nearestField = field;
                    }
                }
            }

            return nearestField;
        }

        /// <summary>
        /// Uses &lt;= between the two winners, so type1 wins a tie. If only one type has a field,
        /// that field is returned; if neither has one, the result is null.
        /// </summary>
        public PlaceField FindNearest(PlaceFieldType type1, PlaceFieldType type2)
        {
            PlaceField nearestField = null;

            PlaceField nearestField1 = FindNearest(type1);
            PlaceField nearestField2 = FindNearest(type2);

            if (nearestField1 != null && nearestField2 != null)
            {
                nearestField = nearestField1.Distance <= nearestField2.Distance ? nearestField1 : nearestField2;
            }
            else
            {
                if (nearestField1 != null)
                    nearestField = nearestField1;
                if (nearestField2 != null)
                    nearestField = nearestField2;
            }

            return nearestField;
        }

        /// <summary>
        /// Find all fields of type
        /// </summary>
        /// <param name="type">placefieldtype</param>
        /// <returns>empty collection if no field is found</returns>
        public Collection<PlaceField> FindAll(PlaceFieldType type)
        {
            Collection<PlaceField> retVal = new Collection<PlaceField>();

            foreach (PlaceField field in fields)
            {
                if (field.Type == type)
                {
                    retVal.Add(field);
                }
            }

            return retVal;
        }

        #endregion

        /// <summary>
        /// Merge placefields from other place to this place
        /// </summary>
        public void Merge(Place other)
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }

            // The same PlaceField objects are added, not copies, so both places share them
            // afterwards, and nothing filters out fields already present.
            foreach (PlaceField field in other.Fields)
            {
                this.Fields.Add(field);
            }
        }

        /// <summary>
        /// Creates a string of Place accodrind to supplied format
        /// </summary>
        /// <param name="format">Format string syntax {#[|&@...]}#[~#...]#[:d]txt
        /// # - placefieldtype
        /// | - separator (use one type or other)
        /// ~ - closest match
        /// & - parent type (Street-house number)
        /// txt - used for sperator between values
        /// :d - distance in brackets
        /// {s} - put the delimiter in front of the next value
        /// {p} - replaced by a space
        /// </param>
        /// <returns>Created string</returns>
        public string ToString(string format)
        {
            // Works token by token. Each regex match is resolved, its text is built in placeSb,
            // every occurrence of the token in format is replaced by that text, and placeSb is
            // then reset for the next token.
            StringBuilder placeSb = new StringBuilder();
            Collection<PlaceField> fields;
            int placeType;
            String[] parts;
            bool displayDistance;
            bool displayParent;
            string formatPart;

            // Set by an {s} token and consumed by the next token that writes a name, which then
            // gets a leading ", ".
            bool skipDelimiterNext = false;

            MatchCollection matches = formatRegex.Matches(format);

            foreach (Match match in matches)
            {
                //the next value gets the delimiter in front of it
                if (match.Groups["format"].Value == "s")
                {
                    // The "s" token is not "p", so it also reaches the else branch below. There it
                    // resolves to no type, lists no fields and is replaced by an empty string.
                    skipDelimiterNext = true;
                }

                //the item is replaced by a space
                if (match.Groups["format"].Value == "p")
                {
                    placeSb.Append(" ");
                }
                else
                {
                    //check if there is some place to put (closest)
                    formatPart = preFormat(match.Groups["format"].Value);

                    if (!string.IsNullOrEmpty(formatPart))
                    {
                        // For "7:d" the parts are "7" and "d"; distance output is turned on only
                        // when a second part is exactly "d".
                        parts = formatPart.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                        if (parts.Length > 0)
                        {
                            formatPart = parts[0];
                            //check for extra symbols
                            if (parts.Length > 1 && parts[1] == distanceMark)
                            {
                                displayDistance = true;
                            }
                            else
                            {
                                displayDistance = false;
                            }
                            //if item contains parent delimiter put it in beginning of the toString command
                            if (formatPart.StartsWith("&"))
                            {
                                displayParent = true;
                                formatPart = formatPart.TrimStart(new char[] { '&' });
                            }
                            else
                            {
                                displayParent = false;
                            }


                            // A token that is not a type number, such as "s" or a bare "d",
                            // lists no fields.
                            fields = int.TryParse(formatPart, NumberStyles.Integer, CultureInfo.InvariantCulture, out placeType)
                                ? FindAll((PlaceFieldType)placeType) : new Collection<PlaceField>();

                            foreach (PlaceField field in fields)
                            {
                                //disregard fields with no name. Except for address
                                if (field.Type == PlaceFieldType.Street || field.Type == PlaceFieldType.ZIP || field.Type == PlaceFieldType.Address || (!string.IsNullOrEmpty(field.Name) && !Char.IsNumber(field.Name[0])))
                                {
                                    // Because placeSb starts empty for each token, this delimiter
                                    // only separates several values written by the same token, as
                                    // in distance mode or after a parent name.
                                    if (placeSb.Length > 0 && (!displayParent || field.Parent != null))
                                    {
                                        placeSb.Append(toStringDelimiter);
                                    }
                                    if (displayParent && field.Parent != null)
                                    {
                                        placeSb.Append(field.Parent.Name);
                                        if (placeSb.Length > 0)
                                        {
                                            placeSb.Append(" ");
                                        }
                                    }

                                    if (!displayParent || (displayParent && field.Parent != null))
                                    {
                                        // This is the only way a token's text can start with ", ".
                                        // The flag is cleared by the first name written.
                                        if (skipDelimiterNext)
                                        {
                                            placeSb.Append(toStringDelimiter);
                                        }
                                        skipDelimiterNext = false;

                                        if (displayDistance)
                                        {
                                            // InvariantCulture keeps a dot as the decimal
                                            // separator. For example, a field named "Main" at
                                            // distance 12.46 gives "Main (12.5)".
                                            placeSb.Append(string.Format(CultureInfo.InvariantCulture, distanceStringFormat, field.Name, field.Distance));
                                        }
                                        else
                                        {
                                            placeSb.Append(field.Name);

                                            // Without :d, only the first qualifying field is
                                            // written. With :d the loop continues, so every
                                            // qualifying field is listed with its distance.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // string.Replace swaps every occurrence of this token's text. A later identical
                // token therefore has already been filled with the same value and finds nothing
                // left to replace.
                format = format.Replace(match.Value, placeSb.ToString());
                placeSb = new StringBuilder();
            }
            return format;
        }

        public override string ToString()
        {
            // Lists the coordinates and then each field in brackets, using the field's own
            // ToString.
            StringBuilder str = new StringBuilder();
            str.AppendFormat("Lat={0}, Lon={1}, Alt={2}:", Lat, Long, Alt);
            foreach (PlaceField field in fields)
                str.AppendFormat("[{0}]", field);
            return str.ToString();
        }

        private string preFormat(string format)
        {
            // Resolves one token to a single type string such as "7", "&7" or "7:d", or to an
            // empty string when no alternative has a matching field. When distance was requested
            // but nothing matched, the result is ":d".
            string retFormat = string.Empty;
            string[] formats = new string[0];
            string [] parts;
            PlaceField field = null;
            string closestFormat = string.Empty;
            bool addFormat;
            bool displayDistance = false;
            int placeType;
            Collection<PlaceField> places;

            //split format by separator char
            if(format.Contains("|"))
            {
                // The first alternative whose type has any field wins. For "3|4:d" the result is
                // "3" if type 3 has fields, otherwise "4:d" if type 4 has, otherwise ":d", which
                // writes nothing.
                formats = format.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            }
            else if(format.Contains("~"))
            {
                // With ~, a trailing :d applies to whichever alternative turns out nearest, so it
                // is removed before splitting and added back at the end.
                if (format.EndsWith(":d"))
                {
                    displayDistance = true;
                    // TrimEnd strips every trailing ':' and 'd' character, not just the
                    // two-character suffix.
                    format = format.TrimEnd(new char[] { ':', 'd' });
                }
                formats = format.Split(new char[] { '~' }, StringSplitOptions.RemoveEmptyEntries);

                closestFormat = findNearestPlace(formats);
                formats = new string[] { closestFormat };
            }
            else
            {
                if (format.EndsWith(":d"))
                {
                    displayDistance = true;
                    format = format.TrimEnd(new char[] { ':', 'd' });
                }
                formats = new string[] { format };
            }

            foreach (string item in formats)
            {
                retFormat = item;
                addFormat = true;

                //check for distance formating string    -  "1:d"
                if (retFormat.EndsWith(":d"))
                {
                    // This flag is never cleared for later items. For "3:d|4" with no type 3
                    // fields, the result is "4:d".
                    displayDistance = true;
                    retFormat = retFormat.TrimEnd(new char[] { ':', 'd' });
                }

                //check for embedded formats
                if (retFormat.Contains("|") || retFormat.Contains("~"))
                {
                    // After a | split an item can still hold ~. In "3|4~5", the "4~5" item is
                    // resolved here to whichever of 4 and 5 has the nearer field.
                    retFormat = preFormat(retFormat);
                }

                //check for parent exsistance 
                if (retFormat.TrimStart(new char[] { '&' }).Contains("&"))
                {
                    parts = retFormat.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length > 1)
                    {
                        retFormat = retFormat.StartsWith("&") ? "&" + parts[0] : parts[0];
                        // int.Parse throws FormatException when the text after the inner & is not
                        // a number.
                        field = FindFirst((PlaceFieldType)int.Parse(parts[1], CultureInfo.InvariantCulture));

                        //if parent does not exsist delete whole block
                        if (field == null || string.IsNullOrEmpty(field.Name))
                        {
                            retFormat = string.Empty;
                            addFormat = false;
                            // Leaving the loop here empties the whole token, even when later |
                            // alternatives could have matched.
                            break;
                        }
                    }
                }

                //check if there exists field of type
                if (int.TryParse(retFormat.TrimStart(new char[] { '&' }), NumberStyles.Integer, CultureInfo.InvariantCulture, out placeType))
                {
                    places = FindAll((PlaceFieldType)placeType);
                    if (places.Count > 0)
                    {
                        addFormat = false;
                        break;
                    }
                    else
                    {
                        retFormat = string.Empty;
                    }
                }

                if(!addFormat)
                {
                    break;
                }
            }
            if (displayDistance)
            {
                retFormat += ":d";
            }
            return retFormat;
        }

        private string findNearestPlace(String[] typeFormats)
        {
            // Returns the alternative text whose type has the closest field, keeping the earlier
            // one on equal distances. When no alternative has any field, the last alternative is
            // returned, and preFormat then blanks it because its type has no fields.
            int typeFormat;
            int nearestIdx = -1;
            PlaceField nearestField = null;
            PlaceField tempField = null;

            typeFormat = typeFromFormatingString(typeFormats[0]);

            if (typeFormat != -1)
            {
                nearestField = FindNearest((PlaceFieldType)typeFormat);
                nearestIdx = 0;
            }

            for (int i = 1; i < typeFormats.Length; i++)
            {
                typeFormat = typeFromFormatingString(typeFormats[i]);

                if (typeFormat != -1)
                {
                    tempField = FindNearest((PlaceFieldType)typeFormat);
                    // A null pick is replaced even by a null tempField, which advances nearestIdx
                    // without choosing a field.
                    if (nearestField == null)
                    {
                        nearestField = tempField;
                        nearestIdx = i;
                    }
                    else if (tempField != null && nearestField.Distance > tempField.Distance)
                    {
                        nearestField = tempField;
                        nearestIdx = i;
                    }
                }
            }

            //exception when there is a street field on the way then use address field only
            //if no parent type and name then parent is Town
            if (nearestField != null && nearestField.Type == PlaceFieldType.Street)
            {
                // Applies only when the alternatives include one whose type number is 9 and the
                // nearest Address field's parent has the same name as the chosen Street field.
                tempField = FindNearest(PlaceFieldType.Address);
                int idx = indexOfType(typeFormats, 9);
                if (tempField != null && tempField.Parent != null && tempField.Parent.Name == nearestField.Name && idx != -1)
                {
                    nearestField = tempField;
                    nearestIdx = idx;
                }
            }

            if (nearestIdx != -1)
            {
                return typeFormats[nearestIdx];
            }

            return string.Empty;
        }

        /// <summary>
        /// "&amp;7", "&amp;7&amp;3", "7&amp;3" and "7" all give 7. int.Parse throws FormatException
        /// for anything else, such as "7:d".
        /// </summary>
        private static int typeFromFormatingString(string formatedTypeString)
        {
            int retVal = -1;
            if (formatedTypeString.StartsWith("&"))
            {
                // Reads the number between the leading & and the next &, so "&7&3" gives 7.
                retVal = int.Parse(formatedTypeString.TrimStart(new char[] { '&' }).Split(new char[] { '&' })[0], CultureInfo.InvariantCulture);
            }
            else if (formatedTypeString.Contains("&"))
            {
                retVal = int.Parse(formatedTypeString.Substring(0, formatedTypeString.IndexOf("&")), CultureInfo.InvariantCulture);
            }
            else
            {
                retVal = int.Parse(formatedTypeString, CultureInfo.InvariantCulture);
            }
            return retVal;
        }

        private static int indexOfType(string[] typeFormats, int type)
        {
            // Parses alternatives in order and stops at the first match, so alternatives after a
            // match are never parsed.
            for (int i = 0; i < typeFormats.Length; i++)
            {
                if (type == typeFromFormatingString(typeFormats[i]))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
