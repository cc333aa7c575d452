/// <summary>
/// In-game item indexes (the "ITEM"+i counts of CurrentITEM), in MinorType's order.
/// </summary>
public enum ITEMtype
{
	통핀,
	치즈,
	거미줄,
	가위가로,
	가위세로,
	X폭탄,
	십폭탄,
	물감,
}
