/*
 * Plays a newspaper's show and hide animations through Animator triggers while tracking visibility
 * itself, and OnHideComplete runs the single registered callback.
 */
using UnityEngine;

[RequireComponent(typeof(Animator))]
public class NewspaperAnimationController : MonoBehaviour {

    Animator animator;
    bool isVisible;
    System.Action onHideComplete;

    private void Start() {
        animator = GetComponent<Animator>();
    }

    public void ToggleNewspaper() {

        // isVisible starts false, so the first toggle shows.
        if (isVisible) animator.SetTrigger("Hide");
        else animator.SetTrigger("Show");

        isVisible = !isVisible;
    }

    public void Show() {
        animator.SetTrigger("Show");
        isVisible = true;
    }

    public void Hide() {
        animator.SetTrigger("Hide");
        // Clears any pending Show so it cannot replay after hiding.
        animator.ResetTrigger("Show");
        isVisible = false;
    }

    public void SetOnHideComplete(System.Action onHideComplete) {
        // Replaces any earlier callback.
        this.onHideComplete = onHideComplete;
    }

    public void OnHideComplete() {
        onHideComplete?.Invoke();
    }
}
