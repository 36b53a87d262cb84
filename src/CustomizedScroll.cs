/*
 * Snaps a horizontal scroll view to one of five fixed pages, driven by the swipe direction.
 * BegineDrag and EndDrag record the pointer's screen position, and EndDrag compares the two to
 * step the page index checkForPlane up or down within 1 to 5, then passes the zero-based page to
 * the workshop view. Every frame, Update eases the content's anchored position toward the x offset
 * of the current page. Start must run before Update, because it caches the content's RectTransform
 * and hooks the scroll listener.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class CustomizedScroll : MonoBehaviour
{
    public GameObject cell1;
    public GameObject cell2;
    public GameObject cell3;
    public GameObject left;
    public GameObject center;
    public GameObject right;
    public GameObject content;
    public float x;
  public  GameObject _scrollRect;
    /// <summary>
    /// Static, so every instance shares whichever ScrollRect was assigned last in Start.
    /// </summary>
    private static ScrollRect scrollRect;
    /// <summary>
    /// Holds the latest horizontal normalized position from the scroll rect's change event and is
    /// only stored here.
    /// </summary>
    private float valueOfHorizotalScroll;
    private RectTransform _rectTransformOfContent;
    private Vector3 contentancherpostion;
    public WorkShopView _workShopView;
    public Vector3 postionofcontent;
    [SerializeField] bool isDragging;
    /// <summary>
    /// Set when a drag begins and cleared by CustomScroll on the following frame.
    /// </summary>
    bool dragcheckforplayerValues;
    Vector3 startPosition;
    Vector3 endPosition;
    /// <summary>
    /// Current page from 1 to 5; EndDrag keeps it in that range, and CustomScroll maps it to a
    /// content x position.
    /// </summary>
    int checkForPlane;
    
    // Start is called before the first frame update
    void Start()
    {
        
        checkForPlane = 1;
        dragcheckforplayerValues = false;
        isDragging = true;
        scrollRect = _scrollRect.GetComponent<ScrollRect>();
        scrollRect.onValueChanged.AddListener(ListenerMethod);
        _rectTransformOfContent = content.GetComponent<RectTransform>();
        contentancherpostion = content.GetComponent<RectTransform>().anchoredPosition;
    }
    public void ListenerMethod(Vector2 value)
    {
        valueOfHorizotalScroll = value.x;
   }
    

    // Update is called once per frame
    void Update()
    {
        
        CustomScroll();
        RectTransform rectTransform1 = cell2.GetComponent<RectTransform>();
    }

    public void  CustomScroll()
    {

        if(checkForPlane == 1)
        {
            // MoveTowards moves at most 1000 units per second, so going from page 2 at x 530 to
            // page 1 at x 1000 (470 units) takes about 0.47 s; the page targets are 1000, 530, 25,
            // -470 and -1000.
            _rectTransformOfContent.anchoredPosition = Vector2.MoveTowards(_rectTransformOfContent.anchoredPosition, new Vector2(1000, 0), 1000 * Time.deltaTime);
            
            if (dragcheckforplayerValues)
            {
                
                dragcheckforplayerValues = false;
            }
            
        }
        if (checkForPlane == 2)
        {
            _rectTransformOfContent.anchoredPosition = Vector2.MoveTowards(_rectTransformOfContent.anchoredPosition, new Vector2(530, 0), 1000 * Time.deltaTime);
            if (dragcheckforplayerValues)
            {
                
                dragcheckforplayerValues = false;
            }

        }
        if (checkForPlane == 3)
        {
            _rectTransformOfContent.anchoredPosition = Vector2.MoveTowards(_rectTransformOfContent.anchoredPosition, new Vector2(25, 0), 1000 * Time.deltaTime);
            if (dragcheckforplayerValues)
            {
                
                dragcheckforplayerValues = false;
            }
        }
        if (checkForPlane == 4)
        {
            _rectTransformOfContent.anchoredPosition = Vector2.MoveTowards(_rectTransformOfContent.anchoredPosition, new Vector2(-470, 0), 1000 * Time.deltaTime);
            if (dragcheckforplayerValues)
            {
                
                dragcheckforplayerValues = false;
            }


        }
        if (checkForPlane == 5)
        {
            _rectTransformOfContent.anchoredPosition = Vector2.MoveTowards(_rectTransformOfContent.anchoredPosition, new Vector2(-1000, 0), 1000 * Time.deltaTime);
            if (dragcheckforplayerValues)
            {
                
                dragcheckforplayerValues = false;
            }


        }
    }
    public void BegineDrag()
    {
        startPosition = Input.mousePosition;
        dragcheckforplayerValues = true;
        isDragging = true;
    }

    public void EndDrag()
    {
        endPosition = Input.mousePosition;
        isDragging = false;
        // A negative difference means the pointer ended further right, which steps back one page,
        // while zero or positive steps forward. For example, start 300 and end 500 give 300 - 500
        // = -200, so page 3 becomes 2.
        if (startPosition.x-endPosition.x<0)
        {
            if(checkForPlane==1)
            {

            }
            else
            {
                checkForPlane = checkForPlane - 1;

            }
        }
        else
        {
            if (checkForPlane == 5)
            {

            }
            else
            {
                checkForPlane = checkForPlane + 1;
            }

        }
        // Reports the page minus one to the workshop view even when the page stayed the same at
        // either end.
        if(checkForPlane==1)
        {
            _workShopView.Back(0);

        }
        if (checkForPlane == 2)
        {
            _workShopView.Back(1);
        }
        if (checkForPlane == 3)
        {
            _workShopView.Back(2);
        }
        if (checkForPlane == 4)
        {
            _workShopView.Back(3);
        }
        if (checkForPlane == 5)
        {
            _workShopView.Back(4);
        }
    }

}
