/// <summary>
/// Seven account names as enum values, numbered 0 through 6 in order.
/// </summary>
public enum AccountName {
	JalvaNex,
	DorralorStudio,
	BrameFen,
	TalriZa,
	BrataLio,
	SelvaLin,
	RenbeBex
}
