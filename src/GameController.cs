/*
 * A two-player button-mashing contest run by one shared timer. For the first 12 seconds Update
 * shows a countdown. From 12 to 34 seconds, each player's presses push a shared rotateSpeed (A
 * down, B up), and PlayerBoost grows that player's particles. After 34 seconds the wheel slides
 * according to the sign of rotateSpeed, and after 5.1 more seconds one goblin follows it. Cancel
 * reloads scene 0 at any time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameController : MonoBehaviour
{
    public string[] buttons_a;
    public string[] buttons_b;
    public Transform[] goblins;
    public ParticleSystem[] particles;
    private float[] power;
    int pa = 0;
    int pb = 0;
    public Transform wheel;
    public Sprite[] playerSprite;
    public SpriteRenderer[] playerRenderer;
    public AudioClip goblinSound;

    private float rotateSpeed = 0.0f;

    public Text timerText;
    private float timer = 0.0f;

    private bool bStarted = false;
    public GameObject canvas;

    // Start is called before the first frame update
    void Start()
    {
        power = new float[2];
        power[0] = 1f;
        power[1] = 1f;
        particles[0].Stop();
        particles[1].Stop();
    }



    // Update is called once per frame
    void Update()
    {
        if (Input.GetButtonDown("Cancel"))
            SceneManager.LoadScene(0);

        timer += Time.deltaTime;

            if (timer > 12.0f && timer < 34.0f)
            {
                if (!bStarted) {
                    bStarted = true;
                    particles[0].Play();
                    particles[1].Play();
                    canvas.SetActive(false);
                }
            if (Input.GetButtonDown(buttons_a[pa]))
            {
                // The player has to alternate between the two button names, because pa toggles 0,
                // 1, 0 and only the current name is checked.
                pa = (pa + 1) % 2;
                PlayerBoost(0);
                // rotateSpeed ends up as twice the press difference; for example, 7 presses by A
                // and 10 by B give +6.
                rotateSpeed -= 2.0f;
                playerRenderer[0].sprite = playerSprite[pa];
                AudioSource.PlayClipAtPoint(goblinSound, goblins[0].position);
            }
            if (Input.GetButtonDown(buttons_b[pb]))
            {
                pb = (pb + 1) % 2;
                PlayerBoost(1);
                rotateSpeed += 2.0f;
                playerRenderer[1].sprite = playerSprite[pb];
                AudioSource.PlayClipAtPoint(goblinSound, goblins[1].position);
            }
        } else if (timer > 34.0f)
        {
            // Mathf.Sign returns 1 for zero, so a tie slides the wheel toward negative x at 20
            // units per second.
            Vector3 speed = new Vector3(-Mathf.Sign(rotateSpeed) * 20.0f * Time.deltaTime, 0.0f, 0.0f);
            wheel.position += speed;
            if (timer > 34.0f + 5.1f)
            {
                // A tie also picks goblin 1.
                int i = rotateSpeed > 0.0f ? 0 : 1;
                goblins[i].position += speed;
            }
        } else {
            timerText.text = (12.0f-timer).ToString("0.00");
        }

        wheel.Rotate(new Vector3(0.0f, 0.0f, rotateSpeed * Time.deltaTime));
    }

    void PlayerBoost(int i)
    {
        // Each press adds 0.01, so 50 presses raise both multipliers from 1 to 1.5.
        power[i] += 0.01f;
        ParticleSystem.MainModule mMod = particles[i].main;
        mMod.startSizeMultiplier = power[i];
        mMod.startSpeedMultiplier = power[i];
    }
}
