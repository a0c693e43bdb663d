/*
 * Process-wide product settings held in static properties, one per aspect (product, function, pen,
 * 3D, collaboration, board), with no logic, so each holds whatever was last assigned.
 */
namespace EasyUIControl
{
    public sealed class Configurations
    {
        public static enProductName ProductName          { get; set; }
        public static enProductFunctionType ProductFunctionType { get; set; }
        public static enSupportPenType SupportPenType      { get; set; }
        public static enSupport3DType Support3DType       { get; set; }
        public static enSupportCollaboType SupportCollaboType  { get; set; }
        public static enSupportBoardType SupportBoardType    { get; set; }
    }
}
