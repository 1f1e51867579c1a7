/*
 * Tests for three timed scene scripts: one that moves a stalled car to a safe point, one that
 * switches an object off, and one that destroys objects. Each test builds its parts on the fresh
 * scene that SceneTest sets up. It then advances simulated time with SceneRunner.Run and asserts
 * just before and just after the moment the script acts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SceneObjectTests : SceneTest
{
    [Fact]
    public void StalledCarGoesToTheNearestSafePointAndARecoveredOneStays()
    {
        Transform near = Part<Transform>("near");
        near.position = new Vector3(3, 0, 0);
        near.rotation = Quaternion.LookRotation(Vector3.right);
        Transform far = Part<Transform>("far");
        far.position = new Vector3(100, 0, 0);
        var stalled = Car<AIcar>();
        stalled.maxSpeed = 0;
        // The far point is listed first, so landing on near shows the choice is by distance, not
        // list order.
        stalled.gameObject.AddComponent<ResetVehicle>().safePoints = new[] { far, near };
        var recovered = Car<AIcar>();
        recovered.maxSpeed = 0;
        recovered.gameObject.AddComponent<ResetVehicle>().safePoints = new[] { far, near };

        SceneRunner.Run(5.1f);
        // At 5.1 seconds the second car is given a speed along z, so its x should stay 0.
        recovered.rigidbody.velocity = new Vector3(0, 0, 10);
        SceneRunner.Run(2.9f);
        Assert.Equal(0, stalled.transform.position.x);
        // Between 8.0 and 8.2 simulated seconds the stalled car must jump to near.
        SceneRunner.Run(0.2f);
        Assert.Equal(near.position.x, stalled.transform.position.x);
        Assert.Equal(1, stalled.transform.forward.x, 3);
        SceneRunner.Run(3);
        Assert.Equal(0, recovered.transform.position.x);
    }

    [Fact]
    public void DeactivateSwitchesItsObjectOffAfterItsSeconds()
    {
        // Wire gives the empty objectToDeActivate field a new active GameObject.
        var deactivate = Wire(Part<Deactivate>());
        SceneRunner.Run(2.9f);
        Assert.True(deactivate.objectToDeActivate.activeSelf);
        SceneRunner.Run(0.2f);
        Assert.False(deactivate.objectToDeActivate.activeSelf);
    }

    [Fact]
    public void DestructorRemovesItsObjectAndOnlyDetachedChildrenLiveOn()
    {
        var keeps = Part<TimedObjectDestructor>("keeps children");
        keeps.detachChildren = true;
        new GameObject("kept").transform.parent = keeps.transform;
        var takes = Part<TimedObjectDestructor>("takes children");
        new GameObject("taken").transform.parent = takes.transform;
        // Both destructors must still exist at 0.9 seconds and be gone by 1.1 seconds.
        SceneRunner.Run(0.9f);
        Assert.NotNull(GameObject.Find("keeps children"));
        SceneRunner.Run(0.2f);
        Assert.Null(GameObject.Find("keeps children"));
        Assert.Null(GameObject.Find("takes children"));
        Assert.Null(GameObject.Find("taken"));
        Assert.NotNull(GameObject.Find("kept"));
    }
}
