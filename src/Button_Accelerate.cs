/*
 * While play is allowed, holding the left mouse button turns the player's turbo on; while it is
 * released, a counter climbs at 30 per second, and once past 400 (about 13.3 seconds) it resets
 * and sets the top speed to 36.
 */
using UnityEngine;

[System.Serializable]
public class Button_Accelerate : MonoBehaviour {
    public float speed_top_counter = 0;
    public GameObject player_Object;

    public virtual void Start() { player_Object = GameObject.Find("Player_Object"); }
    public virtual void Update() {
        if (Controller.canPlay == true) {
            if (Input.GetMouseButton(0)) {
                if (Controller.canPlay == true) { Player_Handle.turbo = true; }
                speed_top_counter = 0;
            }
            if (!Input.GetMouseButton(0)) {
                Player_Handle.turbo = false;
                speed_top_counter += 30 * Time.deltaTime;
            }
            if (speed_top_counter > 400) {
                speed_top_counter = 0;
                Player_Handle.speed_top = 36;
            }
            if (Input.GetMouseButtonDown(0)) { player_Object.animation.Play(); }
            // The stop clip plays only on release while the wheelie start clip is still enabled.
            if (Input.GetMouseButtonUp(0) == true && player_Object.animation["Player_Wheelie_Start"].enabled == true) { player_Object.animation.Play("Player_Wheelie_Stop"); }
        }
    }
}
