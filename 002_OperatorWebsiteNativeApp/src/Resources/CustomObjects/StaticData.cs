/*
 * Builds the fixed list of gender choices for selection controls, with each display name looked up
 * through LanguageHelper.
 */
using System.Collections.Generic;
using Operator.Website.NativeApp.Resources.Helpers;

namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    public static class StaticData
    {
        /// <summary>
        /// Returns a new list on each call, so a caller can change its copy without affecting
        /// others, and the name lookups run again every time. The Ids 0 to 3 are set by hand rather
        /// than cast from GenderEnum. The enum member's name, for example "PreferNotToSay", is the
        /// lookup key.
        /// </summary>
        public static List<IdNameObject> GetGenders()
        {
            return new List<IdNameObject>
            {
                new IdNameObject
                {
                    Id = 0,
                    Name = LanguageHelper.GetString(GenderEnum.Female.ToString())
                },
                new IdNameObject
                {
                    Id = 1,
                    Name = LanguageHelper.GetString(GenderEnum.Male.ToString())
                },
                new IdNameObject
                {
                    Id = 2,
                    Name = LanguageHelper.GetString(GenderEnum.Other.ToString())
                },
                new IdNameObject
                {
                    Id = 3,
                    Name = LanguageHelper.GetString(GenderEnum.PreferNotToSay.ToString())
                }
            };
        }
    }
}
