/*
 * Routes touches on "Bouton"-tagged objects to those objects and, through CheckPub, opens a menu
 * prefab for a named lock or level. Update raycasts each new touch from CameraPrincipal and sends
 * coHandleButtonPress to the hit object. The PlayerPrefs int "Unique" works as a latch: after one
 * press, no touch is handled until Start or CheckTheGoodCamera writes 0 again. CheckPub stores two
 * PlayerPrefs strings, then instantiates and places a prefab loaded from Resources.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Touch1 : MonoBehaviour {

	/// <summary>
	/// Overwritten with Camera.main in Start and CheckTheGoodCamera, so a value set in the
	/// Inspector does not last.
	/// </summary>
	public Camera CameraPrincipal;
	/// <summary>
	/// Set by the U1_ branches of CheckPub to the level group object they look up.
	/// </summary>
	public GameObject temp;
	
	public virtual void Start (){
		PlayerPrefs.SetInt("Unique",0);
		CameraPrincipal=Camera.main;
	}
	
	
	/// <summary>
	/// Does the same as Start; calling it later reopens the latch and takes whatever camera is
	/// Camera.main at that time.
	/// </summary>
	public virtual void CheckTheGoodCamera (){
		PlayerPrefs.SetInt("Unique",0);
		CameraPrincipal=Camera.main;
	}
	
	
	public virtual void Update (){
		// Visits touch indices 0 to touchCount - 1; with no touches the body never runs.
		for (int i=0; i <= Input.touchCount - 1; i++) {
		// Only touches in the Began phase count, so a held finger does not press again.
		if (Input.GetTouch(i).phase == TouchPhase.Began && PlayerPrefs.GetInt("Unique")==0) {
		Ray ray=CameraPrincipal.ScreenPointToRay(Input.GetTouch(i).position);
		RaycastHit hit=new RaycastHit();
		// Hits beyond 10000 units, or on colliders without the "Bouton" tag, are ignored.
		if (Physics.Raycast(ray.origin,ray.direction,out hit , 10000) && hit.collider.tag=="Bouton") {
		// Closing the latch here also stops later touches in this same loop from pressing a second
		// button.
		PlayerPrefs.SetInt("Unique",1);
		GameObject go = GameObject.Find(hit.collider.name);
		// The touch index goes along as the argument; SendMessage logs an error if the object has
		// no coHandleButtonPress method.
		go.SendMessage ("coHandleButtonPress",i);
		}
		}
		}
	}
	
	
	/// <summary>
	/// Each matching branch saves a level prefab path and NAME to PlayerPrefs, then spawns a menu;
	/// a NAME that matches no branch changes nothing. Example: "Univers_Cadenas_L03" saves
	/// "Levels/Prefab/Level_18Bis" and spawns Menu_Proposer_Ads with x set to 331.7271.
	/// </summary>
	public virtual void CheckPub ( string NAME  ){
		// The Univers_Cadenas_L02 to L06 branches map to Level_09Bis, 18Bis, 27Bis, 36Bis and
		// 45Bis, nine apart, and all use the Menu_Proposer_Ads prefab.
		if(NAME=="Univers_Cadenas_L02"){
		PlayerPrefs.SetString("Niveau_A_Debloque_Apres_Pub","Levels/Prefab/Level_09Bis");
		PlayerPrefs.SetString("Quel_Cadenas_A_Deverouiller",NAME);
		GameObject GO=(GameObject)Instantiate(Resources.Load("Menu_Proposer_Ads", typeof(GameObject)));
		Vector3 position=GO.transform.position;
		// Vector3 is a struct, so x is changed on a copy and written back; y and z keep the values
		// the prefab was spawned with.
		position.x=331.7271f;
		GO.transform.position=position;
		}
		
		if(NAME=="Univers_Cadenas_L03"){
		PlayerPrefs.SetString("Niveau_A_Debloque_Apres_Pub","Levels/Prefab/Level_18Bis");
		PlayerPrefs.SetString("Quel_Cadenas_A_Deverouiller",NAME);
		GameObject GO=(GameObject)Instantiate(Resources.Load("Menu_Proposer_Ads", typeof(GameObject)));
		Vector3 position=GO.transform.position;
		position.x=331.7271f;
		GO.transform.position=position;
		}
		
		if(NAME=="Univers_Cadenas_L04"){
		PlayerPrefs.SetString("Niveau_A_Debloque_Apres_Pub","Levels/Prefab/Level_27Bis");
		PlayerPrefs.SetString("Quel_Cadenas_A_Deverouiller",NAME);
		GameObject GO=(GameObject)Instantiate(Resources.Load("Menu_Proposer_Ads", typeof(GameObject)));
		Vector3 position=GO.transform.position;
		position.x=331.7271f;
		GO.transform.position=position;
		}
		
		if(NAME=="Univers_Cadenas_L05"){
		PlayerPrefs.SetString("Niveau_A_Debloque_Apres_Pub","Levels/Prefab/Level_36Bis");
		PlayerPrefs.SetString("Quel_Cadenas_A_Deverouiller",NAME);
		GameObject GO=(GameObject)Instantiate(Resources.Load("Menu_Proposer_Ads", typeof(GameObject)));
		Vector3 position=GO.transform.position;
		position.x=331.7271f;
		GO.transform.position=position;
		}
		
		if(NAME=="Univers_Cadenas_L06"){
		PlayerPrefs.SetString("Niveau_A_Debloque_Apres_Pub","Levels/Prefab/Level_45Bis");
		PlayerPrefs.SetString("Quel_Cadenas_A_Deverouiller",NAME);
		GameObject GO=(GameObject)Instantiate(Resources.Load("Menu_Proposer_Ads", typeof(GameObject)));
		Vector3 position=GO.transform.position;
		position.x=331.7271f;
		GO.transform.position=position;
		}
		
		
		
		// The U1_ branches spawn Menu_Proposer_Ads_Level, placed according to the current x of the
		// level group object.
		if(NAME=="U1_02_A"){
		PlayerPrefs.SetString("Niveau_A_Debloque_Apres_Pub","Levels/Prefab/Level_02");
		PlayerPrefs.SetString("Quel_Cadenas_A_Deverouiller",NAME);
		GameObject GO=(GameObject)Instantiate(Resources.Load("Menu_Proposer_Ads_Level", typeof(GameObject)));
		// Needs an active object with exactly this name; if none exists, temp is null and reading
		// its transform throws.
		temp=GameObject.Find("Groupe_Level_01_09(Clone)");
		// Exact float equality: only an x of -714.5292 keeps the prefab's y and z with x at
		// 331.7271, and any other x gives the fixed position (1045, 34, -299.882).
		if(temp.transform.position.x==-714.5292f){
		Vector3 position=GO.transform.position;
		position.x=331.7271f;
		GO.transform.position=position;
		}
		else{
		GO.transform.position=new Vector3(1045,34,-299.882f);
		}
		}
		
		// Same as U1_02_A, but saves the Level_Spicy_02 path.
		if(NAME=="U1_02_B"){
		PlayerPrefs.SetString("Niveau_A_Debloque_Apres_Pub","Levels/Prefab/Level_Spicy_02");
		PlayerPrefs.SetString("Quel_Cadenas_A_Deverouiller",NAME);
		GameObject GO=(GameObject)Instantiate(Resources.Load("Menu_Proposer_Ads_Level", typeof(GameObject)));
		temp=GameObject.Find("Groupe_Level_01_09(Clone)");
		if(temp.transform.position.x==-714.5292f){
		Vector3 position=GO.transform.position;
		position.x=331.7271f;
		GO.transform.position=position;
		}
		else{
		GO.transform.position=new Vector3(1045,34,-299.882f);
		}
		}
		
		// From here through U1_09, each U1_0n saves Levels/Prefab/Level_0n and follows the U1_02_A
		// placement rule.
		if(NAME=="U1_03"){
		PlayerPrefs.SetString("Niveau_A_Debloque_Apres_Pub","Levels/Prefab/Level_03");
		PlayerPrefs.SetString("Quel_Cadenas_A_Deverouiller",NAME);
		GameObject GO=(GameObject)Instantiate(Resources.Load("Menu_Proposer_Ads_Level", typeof(GameObject)));
		temp=GameObject.Find("Groupe_Level_01_09(Clone)");
		if(temp.transform.position.x==-714.5292f){
		Vector3 position=GO.transform.position;
		position.x=331.7271f;
		GO.transform.position=position;
		}
		else{
		GO.transform.position=new Vector3(1045,34,-299.882f);
		}
		}
		
		if(NAME=="U1_04"){
		PlayerPrefs.SetString("Niveau_A_Debloque_Apres_Pub","Levels/Prefab/Level_04");
		PlayerPrefs.SetString("Quel_Cadenas_A_Deverouiller",NAME);
		GameObject GO=(GameObject)Instantiate(Resources.Load("Menu_Proposer_Ads_Level", typeof(GameObject)));
		temp=GameObject.Find("Groupe_Level_01_09(Clone)");
		if(temp.transform.position.x==-714.5292f){
		Vector3 position=GO.transform.position;
		position.x=331.7271f;
		GO.transform.position=position;
		}
		else{
		GO.transform.position=new Vector3(1045,34,-299.882f);
		}
		}
		
		if(NAME=="U1_05"){
		PlayerPrefs.SetString("Niveau_A_Debloque_Apres_Pub","Levels/Prefab/Level_05");
		PlayerPrefs.SetString("Quel_Cadenas_A_Deverouiller",NAME);
		GameObject GO=(GameObject)Instantiate(Resources.Load("Menu_Proposer_Ads_Level", typeof(GameObject)));
		temp=GameObject.Find("Groupe_Level_01_09(Clone)");
		if(temp.transform.position.x==-714.5292f){
		Vector3 position=GO.transform.position;
		position.x=331.7271f;
		GO.transform.position=position;
		}
		else{
		GO.transform.position=new Vector3(1045,34,-299.882f);
		}
		}
		
		if(NAME=="U1_06"){
		PlayerPrefs.SetString("Niveau_A_Debloque_Apres_Pub","Levels/Prefab/Level_06");
		PlayerPrefs.SetString("Quel_Cadenas_A_Deverouiller",NAME);
		GameObject GO=(GameObject)Instantiate(Resources.Load("Menu_Proposer_Ads_Level", typeof(GameObject)));
		temp=GameObject.Find("Groupe_Level_01_09(Clone)");
		if(temp.transform.position.x==-714.5292f){
		Vector3 position=GO.transform.position;
		position.x=331.7271f;
		GO.transform.position=position;
		}
		else{
		GO.transform.position=new Vector3(1045,34,-299.882f);
		}
		}
		
		if(NAME=="U1_07"){
		PlayerPrefs.SetString("Niveau_A_Debloque_Apres_Pub","Levels/Prefab/Level_07");
		PlayerPrefs.SetString("Quel_Cadenas_A_Deverouiller",NAME);
		GameObject GO=(GameObject)Instantiate(Resources.Load("Menu_Proposer_Ads_Level", typeof(GameObject)));
		temp=GameObject.Find("Groupe_Level_01_09(Clone)");
		if(temp.transform.position.x==-714.5292f){
		Vector3 position=GO.transform.position;
		position.x=331.7271f;
		GO.transform.position=position;
		}
		else{
		GO.transform.position=new Vector3(1045,34,-299.882f);
		}
		}
		
		if(NAME=="U1_08"){
		PlayerPrefs.SetString("Niveau_A_Debloque_Apres_Pub","Levels/Prefab/Level_08");
		PlayerPrefs.SetString("Quel_Cadenas_A_Deverouiller",NAME);
		GameObject GO=(GameObject)Instantiate(Resources.Load("Menu_Proposer_Ads_Level", typeof(GameObject)));
		temp=GameObject.Find("Groupe_Level_01_09(Clone)");
		if(temp.transform.position.x==-714.5292f){
		Vector3 position=GO.transform.position;
		position.x=331.7271f;
		GO.transform.position=position;
		}
		else{
		GO.transform.position=new Vector3(1045,34,-299.882f);
		}
		}
		
		if(NAME=="U1_09"){
		PlayerPrefs.SetString("Niveau_A_Debloque_Apres_Pub","Levels/Prefab/Level_09");
		PlayerPrefs.SetString("Quel_Cadenas_A_Deverouiller",NAME);
		GameObject GO=(GameObject)Instantiate(Resources.Load("Menu_Proposer_Ads_Level", typeof(GameObject)));
		temp=GameObject.Find("Groupe_Level_01_09(Clone)");
		if(temp.transform.position.x==-714.5292f){
		Vector3 position=GO.transform.position;
		position.x=331.7271f;
		GO.transform.position=position;
		}
		else{
		GO.transform.position=new Vector3(1045,34,-299.882f);
		}
		}
		
	}
	
	
	public virtual void Main (){
	}
	
	
}
