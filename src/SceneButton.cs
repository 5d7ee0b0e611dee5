/*
 * Holds Inspector-assigned references to an animator, activator, audio source, and red and green
 * renderers; it has no behavior of its own.
 */
using UnityEngine;

public class SceneButton : MonoBehaviour
{
    [SerializeField] private Animator _button;
    [SerializeField] private SceneButtonActivator _activator;
    [SerializeField] private AudioSource _audio;
    [SerializeField] private Renderer _rendererRed;
    [SerializeField] private Renderer _rendererGreen;
}
