using UnityEngine;

/// <summary>
/// Sits on the thrown ball (PokemonHolder.pixelBallAnim). Player_Story.ThrowBall sends "ChangeBall"
/// with the ball's name for every kind but the basic Pixel Ball, so the ball goes back to the basic
/// look whenever it is switched off.
/// </summary>
public class BallChange : MonoBehaviour {

	public Renderer ball;
	public Material pixelBall, greatBall, superBall, extremeBall;

	void Awake()
	{
		if (ball == null)
			ball = GetComponentInChildren<Renderer>();
	}

	public void ChangeBall(string type)
	{
		switch (type)
		{
		case "Pixel Ball":
			ball.material = pixelBall;
			break;
		case "Great Pixel Ball":
			ball.material = greatBall;
			break;
		case "Super Pixel Ball":
			ball.material = superBall;
			break;
		case "Extreme Pixel Ball":
			ball.material = extremeBall;
			break;
		}
	}

	void OnDisable()
	{
		ball.material = pixelBall;
	}
}
