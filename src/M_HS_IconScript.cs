using UnityEngine;

/// <summary>
/// One hero icon of the hero list: its icon script and the object that carries it.
/// </summary>
public class M_HS_IconScript
{
	public M_HS_HeroIconScript HeroIcon;
	public GameObject go;
}
