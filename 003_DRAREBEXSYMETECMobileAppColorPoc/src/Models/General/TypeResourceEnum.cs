namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models.General
{
    /// <summary>
    /// The text fields of a collection or colour family that have translated resources.
    /// </summary>
    public enum TypeResourceEnum
    {
        Name
    }
}
