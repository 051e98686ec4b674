/*
 * Plain id and name pair without change notification; here it holds the gender choice in
 * PersonalDetailObject.
 */
namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    public class IdNameObject
    {
        #region Properties
        public int Id { get; set; }
        public string Name { get; set; }
        #endregion
    }
}
