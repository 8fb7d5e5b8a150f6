using UnityEngine;

/// <summary>
/// The engine of a computer-driven vehicle, as stopAI switches it off. MotorbikeController drives it.
/// </summary>
[System.Serializable]
public class AiEngine : MonoBehaviour
{
}
