/*
 * Shows one level marker from its level message: bindMessage stores the message and calls Flush,
 * which writes the level id, sets every body material to lit or dark by open state, shows stars
 * only when some were earned, and turns on the guide particle for the next challenge level. Flush
 * needs bindMessage first.
 */
using UnityEngine;

class LevelSymbolItem : MonoBehaviour
{
    private ModelLevelSimpleMessage message;

	public SpriteRenderer[] stars;
	public TextMesh num;
	public SkinnedMeshRenderer body;

	public Sprite lightSprite;
	public Sprite darkSprite;
	public Material lightBody;
	public Material darkBody;

    //引导粒子
    public GameObject guidParticle;

    public void bindMessage(ModelLevelSimpleMessage msg)
    {
        message = msg;
		Flush();
    }

    public void Flush()
    {
        num.text = "" + message.id;
        Material[] materials = body.materials;
        for (int i = 0; i < materials.Length; i++)
        {
            if (message.isOpen)
            {
                materials[i] = lightBody; 
            }
            else
            {
                materials[i] = darkBody; 
            }
        }
        // Assigning back is required because editing the fetched array alone does not change the
        // renderer.
        body.materials = materials;
		if (message.starNumber > 0)
		{
			for (int i = 0; i < stars.Length; i++)
			{
				stars[i].gameObject.SetActive(true);
				// With starNumber 2 and three stars, stars 0 and 1 get the light sprite and star 2
				// the dark one.
				if (i < message.starNumber)
				{
					stars[i].sprite = lightSprite;
				}
				else
				{
					stars[i].sprite = darkSprite;
				}
			}
		}
		else
		{
			// Zero or negative starNumber hides every star.
			for (int i = 0; i < stars.Length; i++)
			{
				stars[i].gameObject.SetActive(false);
			}
		}

        //引导粒子
        if (message.id == ModelLevelCompleteManager.instance.NextChallengeLevel())
        {
            guidParticle.SetActive(true);
        }
        else
        {
            guidParticle.SetActive(false);
        }
    }
}
