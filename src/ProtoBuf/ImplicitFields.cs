namespace ProtoBuf
{
	/// Implicit field marker; this can be applied to a class (to specify the default behavior unless otherwise specified)
	/// or as a per-member tag to override the default for the type.
	/// Valid options:
	///   AllFields - all fields (public and private) are treated as ProtoMember
	///   AllPublic - all public fields/properties are treated as ProtoMember
	///   None - no fields are treated as ProtoMember unless they are explciitly marked as such
	/// 
	public enum ImplicitFields
	{
		/// <summary>
		/// None is 0, so only explicitly marked members are serialized.
		/// </summary>
		None = 0,
		AllPublic = 1,
		AllFields = 2,
	}
}
