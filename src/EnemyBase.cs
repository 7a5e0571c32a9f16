using UnityEngine;

/// <summary>
/// Plain data holder for an enemy still to be placed in its zone.
/// </summary>
public class EnemyBase
{
	public string zone;
	public string typeEnemy;
	public Vector3 position;
	public int orientation;
}
