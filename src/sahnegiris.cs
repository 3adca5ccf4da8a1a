/*
 * Its public method loads the scene whose build index it receives.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class sahnegiris : MonoBehaviour
{
    public void sahnedegis(int sahneid)
    {
        SceneManager.LoadScene(sahneid);
    }
}
