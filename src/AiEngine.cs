using UnityEngine;

/// <summary>
/// The engine of a computer-driven vehicle, which stopAI switches off. MotorbikeController is the
/// one that the AI car carries.
/// </summary>
[System.Serializable]
public class AiEngine : MonoBehaviour
{
}
