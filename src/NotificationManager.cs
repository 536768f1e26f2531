/*
 * Queues notification keys by delay and sends one of them through an Android activity method.
 * QueueNotification keeps the first key given for each delay. SendQueuedNotification sends only
 * the shortest delay above timeThreshold, with a random text variant from Managers.Database, and
 * then drops the whole queue.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

public class NotificationManager : MonoBehaviour, IGameManager{

  public ManagerStatus                                   status{ get; private set; }

  private Dictionary < long, string >                     _notifications;
  [SerializeField]
  private long                                           timeThreshold = 15;

  public void Startup(){
    _notifications = new Dictionary < long, string > ();
    status = ManagerStatus.Started;
  }

  public void QueueNotification(long delay, string message){
    if (!_notifications.ContainsKey (delay)){
      _notifications.Add (delay, message);
    }
  }

  public void SendQueuedNotification(){
    var sortedKeys = _notifications.Keys.ToList ();
    sortedKeys.Sort ();
    foreach (long delay in sortedKeys){
      // With delays 10, 30 and 60 and a threshold of 15, 30 is sent and 60 is dropped by Clear; if
      // no delay is above the threshold, the queue is kept.
      if (delay > timeThreshold){
        var variants = Managers.Database.GetStringValue("notification", _notifications [delay]);
        var variant = variants[Random.Range(0, variants.Count)];
        SandNotification(delay, variant);
        _notifications.Clear();
        break;

      }
    }
  }

  public void SandNotification(long delay, string message){
    var delayAndMessage = delay + "-" + message; 
    if (!Application.isEditor){
       using (var class_player = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
              using (var object_currentActivity = class_player.GetStatic<AndroidJavaObject> ("currentActivity")){
              object_currentActivity.Call("SandNotification", delayAndMessage);
          }
      }
    }
  }
}
