[System.Serializable]
public class scriptEjectionBonusEnnemi : UnityEngine.MonoBehaviour {
    public UnityEngine.Rigidbody projectile;
    public int forceExpulsionCoin;
    public UnityEngine.Rigidbody projectile_01;
    public UnityEngine.Rigidbody projectile_02;
    public UnityEngine.Rigidbody projectile_03;
    public UnityEngine.Rigidbody projectile_04;
    public UnityEngine.Rigidbody projectile_05;
    public UnityEngine.Rigidbody projectile_Coin;
    public int nombreBonusEjection;
    public int CompteurBonus;
    public scriptEjectionBonusEnnemi() {
        forceExpulsionCoin = 90;
        nombreBonusEjection = 2;
    }
    public virtual void Start() {
        // Layer collisions are global physics settings, not per object, so they change how every
        // object on these layers behaves until they are turned back on.
        UnityEngine.Physics.IgnoreLayerCollision(12, 12, true);
        UnityEngine.Physics.IgnoreLayerCollision(12, 9, true);
        // Only the 9/13 and 13/2 pairs are turned back on later; the 12/12 and 12/9 pairs stay
        // ignored.
        UnityEngine.Physics.IgnoreLayerCollision(9, 13, true);
        UnityEngine.Physics.IgnoreLayerCollision(13, 2, true);
        Piece();
    }
    public virtual void Piece() => StartCoroutine_Auto(RandomBonus());
    /// <summary>
    /// Picks what goes left, then the right-hand drop depends on it: a bonus on the left forces a
    /// coin on the right, a coin on the left rolls a bonus on the right. One burst therefore always
    /// yields exactly one coin and at most one bonus while CompteurBonus is under 2.
    /// </summary>
    public virtual System.Collections.IEnumerator RandomBonus() {
        // Range is 0..15 with an exclusive top, so each of the five bonuses has a 1-in-16 chance
        // and a coin comes up 11 times in 16.
        int random = UnityEngine.Random.Range(0, 16);
        if (CompteurBonus < 2) {
            if (random == 0) {
                projectile = projectile_01;
                CompteurBonus++;
            }
            if (random == 1) {
                projectile = projectile_02;
                CompteurBonus++;
            }
            if (random == 2) {
                projectile = projectile_03;
                CompteurBonus++;
            }
            if (random == 3) {
                projectile = projectile_04;
                CompteurBonus++;
            }
            if (random == 4) {
                projectile = projectile_05;
                CompteurBonus++;
            }
            if (random >= 5) projectile = projectile_Coin;
        } else projectile = projectile_Coin;
        UnityEngine.Rigidbody instance = ((UnityEngine.Rigidbody)Instantiate(projectile, this.transform.position, UnityEngine.Quaternion.identity));
        // A base of (-0.3, 1, 0) times 90 gives a launch of (-27, 90, 0), up and to the left; the
        // other drop gets +0.3 on x and goes right.
        instance.velocity = new UnityEngine.Vector3(-0.3f, 1, 0) * forceExpulsionCoin;
        instance.angularVelocity = new UnityEngine.Vector3(0, 0, 350);
        if (projectile == projectile_Coin) {
            // Range is 0..4, so this always picks one of the five bonuses and never a second coin.
            random = UnityEngine.Random.Range(0, 5);
            if (random == 0) {
                projectile = projectile_01;
                CompteurBonus++;
            }
            if (random == 1) {
                projectile = projectile_02;
                CompteurBonus++;
            }
            if (random == 2) {
                projectile = projectile_03;
                CompteurBonus++;
            }
            if (random == 3) {
                projectile = projectile_04;
                CompteurBonus++;
            }
            if (random == 4) {
                projectile = projectile_05;
                CompteurBonus++;
            }
            instance = ((UnityEngine.Rigidbody)Instantiate(projectile, this.transform.position, UnityEngine.Quaternion.identity));
            instance.velocity = new UnityEngine.Vector3(0.3f, 1, 0) * forceExpulsionCoin;
            instance.angularVelocity = new UnityEngine.Vector3(0, 0, 350);
        } else {
            projectile = projectile_Coin;
            instance = ((UnityEngine.Rigidbody)Instantiate(projectile, this.transform.position, UnityEngine.Quaternion.identity));
            instance.velocity = new UnityEngine.Vector3(0.3f, 1, 0) * forceExpulsionCoin;
            instance.angularVelocity = new UnityEngine.Vector3(0, 0, 350);
        }
        // The 0.7 s pause gives both drops time to clear the source before layers 9/13 and 13/2
        // collide again.
        yield return new UnityEngine.WaitForSeconds(0.7f);
        UnityEngine.Physics.IgnoreLayerCollision(9, 13, false);
        UnityEngine.Physics.IgnoreLayerCollision(13, 2, false);
        // Destroying the object also ends this coroutine, so it runs once per instance.
        Destroy(this.gameObject);
    }
}
/// <summary>
/// A variant that drops a single item with no launch velocity; it only fires on Start when ModeAuto
/// is set, otherwise something else must call Piece.
/// </summary>
[System.Serializable]
public class scriptEjectionBonusNiveauSpe : UnityEngine.MonoBehaviour {
    public UnityEngine.Rigidbody projectile;
    public int forceExpulsionCoin;
    public UnityEngine.Rigidbody projectile_01;
    public UnityEngine.Rigidbody projectile_02;
    public UnityEngine.Rigidbody projectile_03;
    public UnityEngine.Rigidbody projectile_04;
    public UnityEngine.Rigidbody projectile_05;
    public UnityEngine.Rigidbody projectile_Coin;
    public int nombreBonusEjection;
    public int CompteurBonus;
    public int temps_avant_New_Vague_Items;
    public float premiereVague;
    public bool ModeAuto;
    public int random;
    public scriptEjectionBonusNiveauSpe() {
        forceExpulsionCoin = 90;
        nombreBonusEjection = 2;
        temps_avant_New_Vague_Items = 6;
        premiereVague = 1;
    }
    public virtual void Start() {
        UnityEngine.Physics.IgnoreLayerCollision(12, 12, true);
        UnityEngine.Physics.IgnoreLayerCollision(12, 9, true);
        UnityEngine.Physics.IgnoreLayerCollision(9, 13, true);
        UnityEngine.Physics.IgnoreLayerCollision(13, 2, true);
        // With ModeAuto off, Piece has to be triggered from outside or nothing is dropped.
        if (ModeAuto) Piece();
    }
    public virtual void Piece() {
        // Sound only plays when a clip is assigned, so a silent setup needs no clip.
        if (this.audio.clip != null) this.audio.Play();
        RandomBonus();
        UnityEngine.Rigidbody firstInst = ((UnityEngine.Rigidbody)Instantiate(projectile, this.transform.position, UnityEngine.Quaternion.identity));
        // Only a drop spawned by a manual trigger gets a small random spin (-15..14, int
        // overload); when random is 1 the second bonus is left unspun.
        if (ModeAuto == false && random != 1) firstInst.angularVelocity = new UnityEngine.Vector3(0, 0, UnityEngine.Random.Range(-15, 15));
        // Collisions are turned back on right away here, with no delay as in the other scripts,
        // because there is no coroutine to wait in.
        UnityEngine.Physics.IgnoreLayerCollision(9, 13, false);
        UnityEngine.Physics.IgnoreLayerCollision(13, 2, false);
    }
    public virtual void RandomBonus() {
        // Range is 0..6, so each bonus comes up 1 time in 7 and a coin 2 times in 7, a much higher
        // bonus rate than the enemy burst's 1 in 16.
        random = UnityEngine.Random.Range(0, 7);
        if (CompteurBonus < 2) {
            if (random == 0) {
                projectile = projectile_01;
                CompteurBonus++;
            }
            if (random == 1) {
                projectile = projectile_02;
                CompteurBonus++;
            }
            if (random == 2) {
                projectile = projectile_03;
                CompteurBonus++;
            }
            if (random == 3) {
                projectile = projectile_04;
                CompteurBonus++;
            }
            if (random == 4) {
                projectile = projectile_05;
                CompteurBonus++;
            }
            if (random >= 5) projectile = projectile_Coin;
        } else projectile = projectile_Coin;
    }
}
[System.Serializable]
public class scriptEjectionEggCasse : UnityEngine.MonoBehaviour {
    public UnityEngine.Rigidbody projectile;
    public int forceExpulsionCoin;
    public int nombreOeufEjecte;
    public scriptEjectionEggCasse() {
        forceExpulsionCoin = 90;
        nombreOeufEjecte = 1;
    }
    public virtual void Start() => Piece();
    public virtual void Piece() {
        // Only the values 1, 2 and 3 spawn anything; any other count spawns no eggs, yet the
        // object is still destroyed.
        if (nombreOeufEjecte == 1) {
            UnityEngine.Rigidbody instance = ((UnityEngine.Rigidbody)Instantiate(projectile, this.transform.position, UnityEngine.Quaternion.identity));
            instance.velocity = new UnityEngine.Vector3(0, 0.7f, 0) * forceExpulsionCoin;
            instance.angularVelocity = new UnityEngine.Vector3(0, 0, 350);
        }
        if (nombreOeufEjecte == 2) {
            UnityEngine.Rigidbody secondInst = ((UnityEngine.Rigidbody)Instantiate(projectile, this.transform.position, UnityEngine.Quaternion.identity));
            secondInst.velocity = new UnityEngine.Vector3(-0.1f, 0.7f, 0) * forceExpulsionCoin;
            secondInst.angularVelocity = new UnityEngine.Vector3(0, 0, 350);
            secondInst = ((UnityEngine.Rigidbody)Instantiate(projectile, this.transform.position, UnityEngine.Quaternion.identity));
            secondInst.velocity = new UnityEngine.Vector3(0.3f, 0.6f, 0) * forceExpulsionCoin;
            secondInst.angularVelocity = new UnityEngine.Vector3(0, 0, -350);
        }
        if (nombreOeufEjecte == 3) {
            UnityEngine.Rigidbody subInst = ((UnityEngine.Rigidbody)Instantiate(projectile, this.transform.position, UnityEngine.Quaternion.identity));
            subInst.velocity = new UnityEngine.Vector3(-0.1f, 0.7f, 0) * forceExpulsionCoin;
            subInst.angularVelocity = new UnityEngine.Vector3(0, 0, 350);
            subInst = ((UnityEngine.Rigidbody)Instantiate(projectile, this.transform.position, UnityEngine.Quaternion.identity));
            subInst.velocity = new UnityEngine.Vector3(0, 0.5f, 0) * forceExpulsionCoin;
            subInst.angularVelocity = new UnityEngine.Vector3(0, 0, -350);
            subInst = ((UnityEngine.Rigidbody)Instantiate(projectile, this.transform.position, UnityEngine.Quaternion.identity));
            // Three eggs fan out left, straight up and right, and the middle one is slower (0.5
            // against 0.7) so they don't overlap.
            subInst.velocity = new UnityEngine.Vector3(0.35f, 0.6f, 0) * forceExpulsionCoin;
            subInst.angularVelocity = new UnityEngine.Vector3(0, 0, 350);
        }
        Destroy(this.gameObject);
    }
}
[System.Serializable]
public class scriptEjectionPieces : UnityEngine.MonoBehaviour {
    public UnityEngine.Rigidbody projectile;
    public int forceExpulsionCoin;
    public UnityEngine.Rigidbody projectile_01;
    public UnityEngine.Rigidbody projectile_02;
    public UnityEngine.Rigidbody projectile_03;
    public int random;
    public float random2;
    public scriptEjectionPieces() {
        forceExpulsionCoin = 90;
        random = 1;
        random2 = 1;
    }
    public virtual void Start() {
        UnityEngine.Physics.IgnoreLayerCollision(12, 12, true);
        UnityEngine.Physics.IgnoreLayerCollision(12, 9, true);
        UnityEngine.Physics.IgnoreLayerCollision(9, 13, true);
        UnityEngine.Physics.IgnoreLayerCollision(13, 2, true);
        StartCoroutine_Auto(Piece());
    }
    public virtual System.Collections.IEnumerator Piece() {
        RandomBonus();
        UnityEngine.Rigidbody firstInst = ((UnityEngine.Rigidbody)Instantiate(projectile, this.transform.position, UnityEngine.Quaternion.identity));
        firstInst.velocity = new UnityEngine.Vector3(-0.3f, 1, 0) * forceExpulsionCoin * random2;
        // The second roll gives the right-hand piece its own type and speed, independent of the
        // left one.
        RandomBonus();
        firstInst = ((UnityEngine.Rigidbody)Instantiate(projectile, this.transform.position, UnityEngine.Quaternion.identity));
        firstInst.velocity = new UnityEngine.Vector3(0.3f, 1, 0) * forceExpulsionCoin * random2;
        yield return new UnityEngine.WaitForSeconds(0.3f);
        UnityEngine.Physics.IgnoreLayerCollision(9, 13, false);
        UnityEngine.Physics.IgnoreLayerCollision(13, 2, false);
        Destroy(this.gameObject);
    }
    public virtual void RandomBonus() {
        // The integer range is 1..6: projectile_01 and projectile_02 each come up 1 time in 6, and
        // projectile_03 4 times in 6.
        random = UnityEngine.Random.Range(1, 7);
        if (random == 1) projectile = projectile_01;
        if (random == 2) projectile = projectile_02;
        if (random >= 3) projectile = projectile_03;
        // The speed multiplier is 1 to 1.5, so with a force of 90 the upward speed falls between
        // 90 and 135.
        random2 = UnityEngine.Random.Range(1f, 1.5f);
    }
}
[System.Serializable]
public class scriptEjectionPiquant : UnityEngine.MonoBehaviour {
    public UnityEngine.Rigidbody projectile;
    public int Temps_Entre_Deux_Projectile;
    public UnityEngine.Vector3 AngleEjectionProjectile;
    public float ForceDeProjection;
    public int tempsPremierObjetLancer;
    public bool AjoutRotation;
    public int AngleDeRotation;
    public UnityEngine.AudioClip audioClip;
    public UnityEngine.Vector3 DirectionTempo;
    public float AjoutSurZ;
    public scriptEjectionPiquant() {
        Temps_Entre_Deux_Projectile = 3;
        AngleEjectionProjectile = new UnityEngine.Vector3(-0.5f, 0.5f, 0);
        ForceDeProjection = 100f;
        tempsPremierObjetLancer = 2;
        AngleDeRotation = 350;
    }
    /// <summary>
    /// First throw after tempsPremierObjetLancer seconds, then one every
    /// Temps_Entre_Deux_Projectile seconds. Each cycle takes 2 s, so an interval under 2 s would
    /// start a new cycle before the last one has given back the saved direction.
    /// </summary>
    public virtual void Start() => InvokeRepeating("Wait", tempsPremierObjetLancer, Temps_Entre_Deux_Projectile);
    public virtual void Wait() {
        // The current direction is saved before the enemy is frozen, so Wait2 can give it back
        // afterwards.
        DirectionTempo = ((scriptEnnemiGlobal)this.GetComponent(typeof(scriptEnnemiGlobal))).Direction;
        ((scriptEnnemiGlobal)this.GetComponent(typeof(scriptEnnemiGlobal))).Direction = new UnityEngine.Vector3(0, 0, 0);
        StartCoroutine_Auto(Wait2());
    }
    /// <summary>
    /// The enemy pauses 1 s, throws, then stays still 1 s more before moving again.
    /// </summary>
    public virtual System.Collections.IEnumerator Wait2() {
        yield return new UnityEngine.WaitForSeconds(1);
        LaunchProjectile();
        // Only the left and right throws are used; LaunchProjectile2 is never called here.
        LaunchProjectile3();
        yield return new UnityEngine.WaitForSeconds(1);
        ((scriptEnnemiGlobal)this.GetComponent(typeof(scriptEnnemiGlobal))).Direction = DirectionTempo;
    }
    public virtual void LaunchProjectile() {
        this.audio.PlayOneShot(audioClip);
        // The spawn point is 5 units to the side and 3 units up, so the projectile starts clear of
        // the enemy; z is set outright from AjoutSurZ, not offset from the enemy.
        UnityEngine.Rigidbody instance = ((UnityEngine.Rigidbody)Instantiate(projectile, new UnityEngine.Vector3(this.transform.position.x - 5, this.transform.position.y + 3, AjoutSurZ), UnityEngine.Quaternion.identity));
        if (AjoutRotation) instance.angularVelocity = new UnityEngine.Vector3(0, 0, AngleDeRotation);
        // With the default force of 100 this gives (-50, 50, 0), a 45-degree arc; the
        // AngleEjectionProjectile field is not used.
        instance.velocity = new UnityEngine.Vector3(-0.5f, 0.5f, 0) * ForceDeProjection;
    }
    public virtual void LaunchProjectile2() {
        UnityEngine.Rigidbody instance = ((UnityEngine.Rigidbody)Instantiate(projectile, new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y + 4, AjoutSurZ), UnityEngine.Quaternion.identity));
        if (AjoutRotation) instance.angularVelocity = new UnityEngine.Vector3(0, 0, AngleDeRotation);
        instance.velocity = new UnityEngine.Vector3(0, 0.5f, 0) * ForceDeProjection;
    }
    public virtual void LaunchProjectile3() {
        UnityEngine.Rigidbody instance = ((UnityEngine.Rigidbody)Instantiate(projectile, new UnityEngine.Vector3(this.transform.position.x + 5, this.transform.position.y + 3, AjoutSurZ), UnityEngine.Quaternion.identity));
        if (AjoutRotation) instance.angularVelocity = new UnityEngine.Vector3(0, 0, AngleDeRotation);
        instance.velocity = new UnityEngine.Vector3(0.5f, 0.5f, 0) * ForceDeProjection;
    }
}
[System.Serializable]
public class scriptExplosion : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject Parent;
    public scriptExplosion() {
    }
    /// <summary>
    /// Parent and the explosion are both removed after 0.35 s; a null Parent is simply ignored by
    /// Destroy.
    /// </summary>
    public virtual void Start() => Invoke("DestroyObject", 0.35f);
    public virtual void DestroyObject() {
        Destroy(Parent);
        Destroy(this.gameObject);
    }
}
[System.Serializable]
public class scriptGoupeLevel : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject Rideau;
    public bool NormalVsSpicy;
    public UnityEngine.GameObject objNormal;
    public UnityEngine.GameObject objModeNormal;
    public UnityEngine.GameObject objModeSpicy;
    public UnityEngine.GameObject CheckCamera;
    public bool UneFoisSeulement;
    public string scene_a_charger;
    public string scene_a_detruire;
    public scriptGoupeLevel() => UneFoisSeulement = true;
    public virtual void Start() {
        UnityEngine.GameObject obj = UnityEngine.GameObject.Find("S_GestionMusicMP");
        ((scriptAudioGestionMusiqueMP)obj.GetComponent(typeof(scriptAudioGestionMusiqueMP))).VerifierQueMusicMPJoue();
        Rideau = UnityEngine.GameObject.Find("Rideau(Clone)");
        Destroy(Rideau);
        ((Touch1)this.GetComponent(typeof(Touch1))).CheckTheGoodCamera();
        // ModeDifficulte reads as 0 when never saved, so normal mode is shown by default.
        if (objModeNormal != null && UnityEngine.PlayerPrefs.GetInt("ModeDifficulte") == 0) objModeNormal.renderer.enabled = true;
        if (objModeSpicy != null && UnityEngine.PlayerPrefs.GetInt("ModeDifficulte") == 1) objModeSpicy.renderer.enabled = true;
        // In spicy mode group G_01 is moved far off screen at y 1000 and G_02 is moved into its
        // place; both objects must exist or Find returns null and the code throws.
        if (NormalVsSpicy && UnityEngine.PlayerPrefs.GetInt("ModeDifficulte") == 1) {
            objNormal = UnityEngine.GameObject.Find("G_01");
            UnityEngine.Vector3 position = objNormal.transform.localPosition;
            position.y = 1000;
            objNormal.transform.localPosition = position;
            objNormal = UnityEngine.GameObject.Find("G_02");
            position = objNormal.transform.localPosition;
            position.y = 47.4168f;
            objNormal.transform.localPosition = position;
        }
    }
    public virtual void Update() {
        // GetKeyUp fires once per release, and UneFoisSeulement stops a second press from loading
        // the scene twice.
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android && UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Escape) && UneFoisSeulement) {
            UneFoisSeulement = false;
            UnityEngine.PlayerPrefs.SetInt("Unique", 0);
            // The new scene is created before the old one is destroyed, so some scene is always
            // present.
            Instantiate(UnityEngine.Resources.Load(scene_a_charger));
            Destroy(UnityEngine.GameObject.Find(scene_a_detruire));
        }
    }
    public virtual System.Collections.IEnumerator DetruirRideau() {
        if (Rideau != null) {
            Rideau.animation.Play("animRideauOuverture");
            yield return new UnityEngine.WaitForSeconds(0.5f);
            Destroy(Rideau);
        }
    }
}
