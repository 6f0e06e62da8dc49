/*
 * An empty MonoBehaviour component whose constructor does nothing.
 */
using UnityEngine;

public class CheatConsole : MonoBehaviour
{
    
    public CheatConsole()
	{
		
	}
}
