/*
 * Drives two fighters by writing integer parameters on their Animators. Nearly every action writes
 * a mirrored pair: one value goes to player1 and the other to player2, and the player argument or
 * method suffix decides which side gets which role. The four public movement methods set a pair,
 * then call idle after 0.1 s. idle zeroes the movement parameters and, 0.5 s later, sets bolomj
 * back to true; Possible reports bolomj. The alhaa and alhaa1 counters are stepped in opposite
 * directions by the sideways helpers. poss snaps both fighters to their anchor transforms.
 */
using UnityEngine;
using UnityEngine.UI;
public class inputTouchManager : MonoBehaviour {
	
	
	public GameObject player1; 
	public GameObject player2;
	public Transform player1pos;
	public Transform player2pos;
	public Animator animator;
	public int daga=1;
	/// <summary>
	/// alhaa starts at 0 and alhaa1 at 2. The step methods only add while a value is below 2 and
	/// only subtract while it is above 0, so both stay within 0 to 2.
	/// </summary>
	public int alhaa;
	public bool BlueMode;
	public float speed=2;
	public int alhaa1 = 2;
	public bool asd = true;
	/// <summary>
	/// Cleared by imPoss and set back to true by rePoss, or by bol 0.5 s after idle.
	/// </summary>
	public bool bolomj = true;
	public void bluetoothmode(){
		BlueMode = true;
	}
	public void noneMode(){
		BlueMode = false;
	}
	void Start () {
		
	}
	public void poss(){

		// Copies the anchors' world rotation, then their world position, onto each fighter.
		player1.gameObject.transform.eulerAngles = new Vector3(player1pos.eulerAngles.x, player1pos.eulerAngles.y, player1pos.eulerAngles.z);
		player1.gameObject.transform.position = new Vector3(player1pos.position.x, player1pos.position.y, player1pos.position.z);
		player2.gameObject.transform.eulerAngles = new Vector3(player2pos.eulerAngles.x, player2pos.eulerAngles.y, player2pos.eulerAngles.z);
		player2.gameObject.transform.position = new Vector3(player2pos.position.x, player2pos.position.y, player2pos.position.z);
	}

	void Update () {
		
	}
	public bool Possible(){
		return bolomj;
	}
	public void rePoss(){
		bolomj = true;
	}
	public void imPoss(){
		bolomj = false;
	}
	
	public void uragshaP1(){
		uragshP1();
		// Each call schedules its own idle, and Invoke does not cancel earlier ones. Rapid presses
		// therefore queue several idle calls, and each of them schedules a bol.
		Invoke ("idle",0.1f);
		if(BlueMode){
		}
	}
	public void aragshaP1(){	
		aragshP1();
		Invoke ("idle",0.1f);
		if(BlueMode){
		}
	}
	public void uragshaP2(){	
		uragshP2();
		Invoke ("idle",0.1f);
		if(BlueMode){
		}
	}
	public void aragshaP2(){	
		aragshP2();
		Invoke ("idle",0.1f);
		if(BlueMode){
		}
	}
	private void rootMotion(GameObject g,bool b){
		// Switches whether the Animator of g moves the object from its animation's root motion.
		g.gameObject.GetComponent<Animator>().applyRootMotion = b;
		
	}
	/// <summary>
	/// With player 1, player1 gets "kouchi1" and player2 gets "kouchi2", both set to meh; any other
	/// value swaps them. ouchi, uchi, seoi and uki follow the same pattern. idle does not reset
	/// these parameters, so they hold until written again.
	/// </summary>
	public void kouchi(int player,int meh){
		if(player == 1){
			player1.gameObject.GetComponent<Animator>().SetInteger ("kouchi1", meh);
			player2.gameObject.GetComponent<Animator>().SetInteger ("kouchi2", meh);
			if(BlueMode){
			}
		}else{
			player1.gameObject.GetComponent<Animator>().SetInteger ("kouchi2", meh);
			player2.gameObject.GetComponent<Animator>().SetInteger ("kouchi1", meh);
			if(BlueMode){
			}
		}	
	}
	public void ouchi(int player,int meh){
		if(player == 1){
			player1.gameObject.GetComponent<Animator>().SetInteger ("ouchi1", meh);
			player2.gameObject.GetComponent<Animator>().SetInteger ("ouchi2", meh);
			if(BlueMode){
			}
		}else{
			player1.gameObject.GetComponent<Animator>().SetInteger ("ouchi2", meh);
			player2.gameObject.GetComponent<Animator>().SetInteger ("ouchi1", meh);
			if(BlueMode){
			}
		}	
	}
	public void uchi(int player,int meh){
		if(player == 1){
			player1.gameObject.GetComponent<Animator>().SetInteger ("uchi1", meh);
			player2.gameObject.GetComponent<Animator>().SetInteger ("uchi2", meh);
			if(BlueMode){
			}
		}else{
			player1.gameObject.GetComponent<Animator>().SetInteger ("uchi2", meh);
			player2.gameObject.GetComponent<Animator>().SetInteger ("uchi1", meh);
			if(BlueMode){
			}
		}	
	}
	public void seoi(int player,int meh){
		if(player == 1){
			player1.gameObject.GetComponent<Animator>().SetInteger ("seoi1", meh);
			player2.gameObject.GetComponent<Animator>().SetInteger ("seoi2", meh);
			if(BlueMode){
			}
		}else{
			player1.gameObject.GetComponent<Animator>().SetInteger ("seoi2", meh);
			player2.gameObject.GetComponent<Animator>().SetInteger ("seoi1", meh);
			if(BlueMode){
			}
		}	
	}
	public void uki(int player,int meh){
		if(player == 1){
			player1.gameObject.GetComponent<Animator>().SetInteger ("uki1", meh);
			player2.gameObject.GetComponent<Animator>().SetInteger ("uki2", meh);
			if(BlueMode){
			}
		}else{
			player1.gameObject.GetComponent<Animator>().SetInteger ("uki2", meh);
			player2.gameObject.GetComponent<Animator>().SetInteger ("uki1", meh);
			if(BlueMode){
			}
		}	
	}
	/// <summary>
	/// ashiGurumaP2 has the same body: i always goes to player1 and j to player2, so the caller
	/// sets the roles through the argument order.
	/// </summary>
	public void ashiGurumaP1(int i,int j){
		player1.gameObject.GetComponent<Animator> ().SetInteger ("ashiGuruma",i);
		player2.gameObject.GetComponent<Animator> ().SetInteger ("ashiGuruma",j);
	}
	public void ashiGurumaP2(int i,int j){
		player1.gameObject.GetComponent<Animator> ().SetInteger ("ashiGuruma",i);
		player2.gameObject.GetComponent<Animator> ().SetInteger ("ashiGuruma",j);
	}
	
	/// <summary>
	/// erg is another mirrored pair that idle never clears. Both rotate methods set alhaa to
	/// exactly 1.
	/// </summary>
	private void rotate1(){
		player1.gameObject.GetComponent<Animator>().SetInteger("erg",1);
		player2.gameObject.GetComponent<Animator>().SetInteger("erg",2);
		alhaa = 1;
	}
	private void rotate2(){
		player1.gameObject.GetComponent<Animator>().SetInteger("erg",2);
		player2.gameObject.GetComponent<Animator>().SetInteger("erg",1);
		alhaa = 1;
	}
	
	private void hajuu_L(){
		player1.gameObject.GetComponent<Animator>().SetInteger("hajuu",1);
		player2.gameObject.GetComponent<Animator>().SetInteger("hajuu",2);
	}
	private void hajuu_R(){
		player1.gameObject.GetComponent<Animator>().SetInteger("hajuu",2);
		player2.gameObject.GetComponent<Animator>().SetInteger("hajuu",1);
	}
	/// <summary>
	/// Example: alhaa 2 and alhaa1 0 become 1 and 1, then 0 and 2; further calls leave them at 0
	/// and 2. This is the only public one of the four step methods.
	/// </summary>
	public void aragsh_z(){
		player1.gameObject.GetComponent<Animator>().SetInteger("Har",2);
		player2.gameObject.GetComponent<Animator>().SetInteger("Hur",1);
		if(alhaa>0){
			alhaa--;
		}
		if(alhaa1<2){
			alhaa1++;
		}
	}
	/// <summary>
	/// Moves the counters opposite to aragsh_z. uragsh_z steps them like this method and uragsh_b
	/// like aragsh_z, with Hur and Har written the other way round.
	/// </summary>
	private void aragsh_b(){
		player1.gameObject.GetComponent<Animator>().SetInteger("Har",1);
		player2.gameObject.GetComponent<Animator>().SetInteger("Hur",2);
		if(alhaa1>0){
			alhaa1--;
		}
		if(alhaa<2){
			alhaa++;
		}
	}
	private void uragsh_z(){//zuun
		player1.gameObject.GetComponent<Animator>().SetInteger("Hur",2);
		player2.gameObject.GetComponent<Animator>().SetInteger("Har",1);
		if(alhaa<2){
			alhaa++;
		}
		if(alhaa1>0){
			alhaa1--;
		}
	}
	private void uragsh_b(){//baruun
		player1.gameObject.GetComponent<Animator>().SetInteger("Hur",1);
		player2.gameObject.GetComponent<Animator>().SetInteger("Har",2);
		if(alhaa1<2){
			alhaa1++;
		}
		if(alhaa>0){
			alhaa--;
		}
	}
	private void uragshP1(){
		player1.gameObject.GetComponent<Animator>().SetInteger("tvreh",1);
		player2.gameObject.GetComponent<Animator>().SetInteger("tvreh",2);
	}
	private void aragshP1(){
		player1.gameObject.GetComponent<Animator>().SetInteger("tatah",1);
		player2.gameObject.GetComponent<Animator>().SetInteger("tatah",2);
	}
	private void uragshP2(){
		player1.gameObject.GetComponent<Animator>().SetInteger("tvreh",2);
		player2.gameObject.GetComponent<Animator>().SetInteger("tvreh",1);
	}
	private void aragshP2(){
		player1.gameObject.GetComponent<Animator>().SetInteger("tatah",2);
		player2.gameObject.GetComponent<Animator>().SetInteger("tatah",1);
	}
	/// <summary>
	/// Zeroes only Hur, Har, tatah, tvreh and hajuu on both fighters; the technique and erg
	/// parameters stay as they are.
	/// </summary>
	private void idle(){
		player1.gameObject.GetComponent<Animator>().SetInteger("Hur",0);
		player1.gameObject.GetComponent<Animator>().SetInteger("Har",0);
		player1.gameObject.GetComponent<Animator>().SetInteger("tatah",0);
		player1.gameObject.GetComponent<Animator>().SetInteger("tvreh",0);
		player1.gameObject.GetComponent<Animator>().SetInteger("hajuu",0);
		player2.gameObject.GetComponent<Animator>().SetInteger("Hur",0);
		player2.gameObject.GetComponent<Animator>().SetInteger("Har",0);
		player2.gameObject.GetComponent<Animator>().SetInteger("tatah",0);
		player2.gameObject.GetComponent<Animator>().SetInteger("tvreh",0);
		player2.gameObject.GetComponent<Animator>().SetInteger("hajuu",0);
		Invoke ("bol",0.5f);
	}
	private void bol(){
		bolomj = true;
	}
}
