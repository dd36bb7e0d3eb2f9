/*
 * Reads an XML project export into the projects object graph and answers queries against it. It
 * finds the project whose name matches the root of a model project, finds an item by position
 * number anywhere in the tree, and derives bar length, weight and cut angles. The position search
 * is a set of overloads that recurse depth first through items, axes, groups and project parts,
 * and it returns the first match. Lengths and weights arrive as strings and are parsed by
 * ConvertToDouble with a fixed en-US culture, so unparseable values count as 0.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

using SolriNia.ERP.Implementations.AthERPData;
using SolriNia.Models.AthProject;
using static SolriNia.Models.AthProject.Model;

namespace SolriNia.ERP.Implementations
{
    internal static class AthERPRequester
    {
        /// <summary>
        /// Returns null when the file can't be opened or its content can't be deserialized as
        /// projects, and swallows both failures. FileShare.ReadWrite lets the file be read while
        /// another process still has it open for writing.
        /// </summary>
        public static projects ReadAthERPFile(string fileName)
        {
            projects result = null;
            var serializer = new XmlSerializer(typeof(projects));
            try
            {
                FileStream reader = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                try
                {
                    result = serializer.Deserialize(reader) as projects;
                }
                catch
                {

                }
                finally
                {
                    // Closing in finally releases the file handle even when deserialization
                    // throws.
                    reader.Close();
                }
            }
            catch
            {

            }
            return result;
        }
        public static project GetAthProject(projects athProjects, Project modelProject)
        {
            if (athProjects == null)
                return null;

            // Matching is done against the root of the model's project hierarchy, so a sub-project
            // resolves to the same entry as its root. If there is no root, there is no match.
            Project rootModel = Requester.GetRootProject(modelProject);
            if (rootModel == null)
                return null;

            // Names are compared exactly and case-sensitively, and the first project with that
            // name wins.
            foreach (project athProject in athProjects.project)
                if (string.Equals(athProject.name, rootModel.Name))
                    return athProject;
            return null;
        }
        public static ItemBase GetItemByPosNumber(project athProject, string posNumber)
        {
            // The search order is direct items, then bars on axes, then groups, then project
            // parts, and the latter are searched recursively. The first hit at any level stops the
            // search.
            ItemBase result = GetItemByPosNumber(athProject.Items, posNumber);
            if (result != null)
                return result;

            result = GetItemByPosNumber(athProject.axes, posNumber);
            if (result != null)
                return result;

            result = GetItemByPosNumber(athProject.groups, posNumber);
            if (result != null)
                return result;

            result = GetItemByPosNumber(athProject.projectparts, posNumber);
            if (result != null)
                return result;

            return null;
        }
        public static ItemBase GetItemByPosNumber(projectpart athProjectPart, string posNumber)
        {
            ItemBase result = GetItemByPosNumber(athProjectPart.Items, posNumber);
            if (result != null)
                return result;

            result = GetItemByPosNumber(athProjectPart.axes, posNumber);
            if (result != null)
                return result;

            result = GetItemByPosNumber(athProjectPart.groups, posNumber);
            if (result != null)
                return result;

            result = GetItemByPosNumber(athProjectPart.projectparts, posNumber);
            if (result != null)
                return result;

            return null;
        }
        /// <summary>
        /// Unlike a project or project part, a group searches no project parts, only its items,
        /// axes and nested groups.
        /// </summary>
        public static ItemBase GetItemByPosNumber(group athGroup, string posNumber)
        {
            ItemBase result = GetItemByPosNumber(athGroup.Items, posNumber);
            if (result != null)
                return result;

            result = GetItemByPosNumber(athGroup.axes, posNumber);
            if (result != null)
                return result;

            result = GetItemByPosNumber(athGroup.groups, posNumber);
            if (result != null)
                return result;

            return null;
        }
        public static ItemBase GetItemByPosNumber(List<projectpart> projectparts, string posNumber)
        {
            foreach (var projectpart in projectparts)
            {
                ItemBase item = GetItemByPosNumber(projectpart, posNumber);
                if (item != null)
                {
                    return item;
                }
            }
            return null;
        }
        public static ItemBase GetItemByPosNumber(List<group> groups, string posNumber)
        {
            foreach (var group in groups)
            {
                ItemBase item = GetItemByPosNumber(group, posNumber);
                if (item != null)
                {
                    return item;
                }
            }
            return null;
        }
        public static ItemBase GetItemByPosNumber(List<axis> axes, string posNumber)
        {
            foreach (var axis in axes)
            {
                // The bars are copied into a List<ItemBase> so the item-level overload can compare
                // them by position.
                ItemBase item = GetItemByPosNumber(new List<ItemBase>(axis.bars), posNumber);
                if (item != null)
                {
                    return item;
                }
            }
            return null;
        }
        public static ItemBase GetItemByPosNumber(List<ItemBase> items, string posNumber)
        {
            foreach (var iter in items)
            {
                var item = iter as ItemBase;
                if (item != null)
                {
                    // Both sides are trimmed before an exact, case-sensitive compare, so " 12"
                    // matches "12 " but "a1" does not match "A1".
                    if (string.Equals(posNumber.Trim(), item.position.Trim()))
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Adds up the lengths of cuts, sheets and items within each profile and returns the
        /// largest profile total, not the sum over all profiles. For profiles totalling 1500 and
        /// 1200 the result is 1500, and a bar with no profiles gives 0.
        /// </summary>
        public static double GetLength(bar bar)
        {
            double result = 0;

            foreach (profile profile in bar.profiles)
            {
                double sum = 0;
                profile.cuts.ForEach(o => sum += ConvertToDouble(o.length));
                profile.sheets.ForEach(o => sum += ConvertToDouble(o.length));
                profile.items.ForEach(o => sum += ConvertToDouble(o.length));

                if (sum > result)
                    result = sum;
            }

            return result;
        }
        /// <summary>
        /// Unlike GetLength, the weights of cuts, sheets and items are added across all profiles
        /// into one total.
        /// </summary>
        public static double GetWeight(bar bar)
        {
            double result = 0;

            foreach (profile profile in bar.profiles)
            {
                profile.cuts.ForEach(o => result += ConvertToDouble(o.weight));
                profile.sheets.ForEach(o => result += ConvertToDouble(o.weight));
                profile.items.ForEach(o => result += ConvertToDouble(o.weight));
            }

            return result;
        }

        /// <summary>
        /// Returns four key/value pairs in a fixed order (left cut, left tilt, right cut, right
        /// tilt) and passes the angle strings through unparsed.
        /// </summary>
        public static List<Tuple<string, string>> GetCuts(cut cut)
        {
            return new List<Tuple<string, string>>
            {
                new Tuple<string, string>("CUT_LEFT", cut.left1angle),
                new Tuple<string, string>("TILT_LEFT", cut.left2angle),
                new Tuple<string, string>("CUT_RIGHT", cut.right1angle),
                new Tuple<string, string>("TILT_RIGHT", cut.right2angle),
            };
        }
        public static List<Tuple<string, string>> GetCuts(bar bar)
        {
            List<Tuple<string, string>> result = new List<Tuple<string, string>>();

            // Only the first profile's cuts are used, giving four entries per cut, and a bar
            // without profiles yields an empty list.
            if (bar.profiles.Count > 0)
            {
                var cuts = bar.profiles.First().cuts;
                foreach (cut cut in cuts)
                {
                    result.AddRange(GetCuts(cut));
                }
            }

            return result;
        }

        /// <summary>
        /// A fixed culture keeps parsing independent of the machine's regional settings, so the
        /// decimal separator is always a period.
        /// </summary>
        static System.Globalization.CultureInfo _CultureInfo = System.Globalization.CultureInfo.GetCultureInfo("en-US");

        /// <summary>
        /// NumberStyles.Float accepts a sign, decimal point, exponent and surrounding whitespace
        /// but no thousands separators. So "1.5" gives 1.5, while "1,5", null or an empty string
        /// give 0.0.
        /// </summary>
        public static double ConvertToDouble(string value)
        {
            double result = 0.0;
            if (!double.TryParse(
                value, 
                System.Globalization.NumberStyles.Float, 
                _CultureInfo, 
                out result))
                result = 0.0;

            return result;
        }
    }
}
