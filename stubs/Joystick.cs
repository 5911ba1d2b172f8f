// Stands in for the on-screen Joystick script: a type only; no member of it is used.
using UnityEngine;

public class Joystick : MonoBehaviour
{
}
