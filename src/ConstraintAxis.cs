/// <summary>
/// Axis to constrain: X = 0, Y = 1, Z = 2.
/// </summary>
[System.Serializable]
public enum ConstraintAxis : int
{
	X = 0,
	Y = 1,
	Z = 2,
}
