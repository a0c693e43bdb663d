namespace U3DViewer;

/// <summary>
/// Axis of the cross-section plane; cast to and from the native viewer's clipping plane type.
/// </summary>
public enum ETCrossSectionPlaneTypeWrap
{
	ET_CrossSection_Plane_X,
	ET_CrossSection_Plane_Y,
	ET_CrossSection_Plane_Z
}
