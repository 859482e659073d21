using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {
	//STATIC
	private static GameManager instance=null;
	
	public static GameManager Instance{
		//Getter para validar instancia válida
		get{ if ( instance==null )
			{
				instance=(GameManager) FindObjectOfType( typeof( GameManager ) );
				}
			
				return instance;
				
				}
				
				}
	
	
	void Awake ()
	{
		// Copies owned by others stop updating, but the duplicate check below still runs for them.
		if(GetComponent<NetworkView>().isMine == false)
		{
			enabled = false;
		}
		
	//Evitar duplicidad del objeto
		if ( Instance != this )
		{
			Destroy( gameObject );
			Debug.Log( "DestroyedObjectPersist" );
		}
		else
		{
			// The kept instance survives scene loads, so later scenes that hold their own copy
			// remove it.
			DontDestroyOnLoad( gameObject );
		}
	}

}
