/*
 * Blocks mining of the tile under a frozen item until a boss has been killed or the ALIEN2
 * terrator is active and the player comes within 3 units. It then plays the thaw animation, sound
 * and particles, restores mining and hides itself when the animation stops.
 */
using UnityEngine;

public class AuraTFrozenItem : MonoBehaviour
{
	public SpriteAnimator Anim;
	public GameObject TheParticles;
	bool unFrozen;

	public void EnableFreeze()
	{
		Globals.Blocks.SetMinable((int)transform.position.x, (int)transform.position.y, false);
		gameObject.SetActive(true);
	}

	void Update()
	{
		if (!unFrozen)
		{
			if (Globals.DataStoreGeneral.TerratorsKilled > 0 ||
				Globals.LevelController.TerratorSpawner.IsTerratorActive(Consts.TERRATOR.TYPE.ALIEN2))
			{
				if (Vector2.Distance(Globals.PlayerController.PlayerInfo.CachePlayerTransform.position, transform.position) < 3)
				{
					Anim.SetStopCallBack(() =>
					{
						gameObject.SetActive(false);
					});
					Anim.AnimationSet(5, 0, 8,
						0.048f, 0f, false, false, false, 0);
					TheParticles.SetActive(true);

					Globals.SoundController.PlaySoundForce(86);

					// now we can mine again since we are free
					Globals.Blocks.SetMinable((int)transform.position.x, (int)transform.position.y, true);
					unFrozen = true;
				}
			}
		}
	}
}
