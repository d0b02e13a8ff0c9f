/// <summary>
/// Names four anchor modes; ScaleAndPointAnchor pairs scaling with a point anchor.
/// </summary>
public enum TypeAnchor
{
    ScaleX,
    Scale,
    PointAnchor,
    ScaleAndPointAnchor,
}
