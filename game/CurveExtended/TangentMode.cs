namespace CurveExtended {
	/// <summary>
	/// Tangent mode for one point of the curve.
	/// </summary>
	public enum TangentMode
	{
		/// <summary>
		/// Tangents on both sides of the keyframe can have totally different directions and lengths.
		/// </summary>
		Editable,
		/// <summary>
		/// Tangent smoothness on both side is the same. 
		/// </summary>
		Smooth,
		/// <summary>
		/// the curve is a straight line joinign the two steps.
		/// </summary>
		Linear,
		/// <summary>
		/// At the step curve discontinues.
		/// </summary>
		Stepped,
	}
}
