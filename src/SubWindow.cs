/*
 * Draws the game's immediate-mode popup, order, book-making and advertising windows, and keeps the
 * game clock stopped while any of them is open. OnGUI draws each window whose open flag is set,
 * each with its own window ID. Update reads those flags, plus flags from other managers, to set
 * TimeManager.stopGame. The ads and make windows are step wizards driven by adsStep, makeStep and
 * bookType: each frame the visible step writes its choice and cost into fields, and the totals are
 * rebuilt from them. The final Yes passes the choices to MakeAds or MakeBook, which charge the
 * publisher and hand new or reprinted books to BookMakeLine through MakingBookProcess. Popups open
 * through the PopupMsg setters, which set ptype for PopupWin, and labels come from gmstr, which
 * SetLang fills in Start.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Unity component kept as a scene-wide singleton through the static instance field. Other scripts
/// reach it through Instance() and can open windows by setting the public open flags or by calling
/// the public PopupMsg setters.
/// </summary>
public class SubWindow : MonoBehaviour {

	//팝업이 뜰때 주간이 정지한다.

	private static SubWindow instance;

	/// <summary>
	/// Update folds this into its pause test together with the window flags. SetEzguiBM sets it;
	/// the make window's Close and confirm buttons and bmPrevBtn clear it.
	/// </summary>
	public bool pauseTime;   //판업창과 책만들기, 주문처리 창을 열면 시간을 멈추게한다. 
	public bool openPopUp;  //팝업창을 열도록
	public bool openOrderWin;    //리스트형 
	/// <summary>
	/// Drawn by OnGUI through MakeWin while true. bmNextBtn sets it when the EZGUI list hands a
	/// book over. The EZGUI branches of step 1 and of Prev clear it when control passes back to
	/// that list.
	/// </summary>
	public bool openMakeWin;
	/// <summary>
	/// Drawn through AdsWin while true. The Close button, and both No and Yes on the last ad step,
	/// clear it and rewind adsStep to 1.
	/// </summary>
	public bool openAdsWin;

	public GUISkin subwinSkin;
	[DoNotSerialize]
	public GUIStyle subwinStyle;
	/// <summary>
	/// Chooses which button set PopupWin draws under the message. Each PopupMsg setter writes it
	/// together with openPopUp and the message.
	/// </summary>
	public PopType ptype;
	public string popupMsg;
	/// <summary>
	/// Only read for PopType.initialTutorial, where selectedMsg picks the page shown. Every other
	/// popup kind shows popupMsg instead.
	/// </summary>
	public string[] popupMsgs;
	public int selectedMsg;
	[DoNotSerialize]
	public GUIStyle popupStyle1;
	/// <summary>
	/// Scroll offset of OrderWin's book table, kept in a field so the position survives from one
	/// OnGUI pass to the next.
	/// </summary>
	public Vector2 scPosition;
	[DoNotSerialize]
	public GUIStyle itemstyle1;
	[DoNotSerialize]
	public GUIStyle numstyle1;
	[DoNotSerialize]
	public GUIStyle numstyle2;
	/// <summary>
	/// Window rectangles are sized from Screen when the component is created, so they do not follow
	/// later resolution changes. GUI.Window returns the dragged rectangle, and OnGUI writes it back
	/// here.
	/// </summary>
	private Rect popWinRect1 = new Rect(Screen.width * 0.01f, Screen.height * 0.3f, Screen.width * 0.8f, Screen.height * 0.6f);
	/// <summary>
	/// Shared by the make window and the ads window, so both open at the same place and a drag of
	/// one moves the other. All inner controls are placed as fractions of its width and height.
	/// </summary>
	private Rect popWinRect2 = new Rect(Screen.width * 0.02f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.9f);
	private Rect popupWinRect = new Rect(Screen.width * 0.20f, Screen.height * 0.25f, Screen.width * 0.5f, Screen.height * 0.45f);
	/// <summary>
	/// GUITexture that shows tutImgs[imgNum] beside each tutorial page and is cleared on the last
	/// page.
	/// </summary>
	public GUITexture tutTexture;
	public Texture2D[] tutImgs;
	/// <summary>
	/// Advances with selectedMsg, so tutImgs needs one image per tutorial page except the last.
	/// With the nine pages of initTutMsg that means indexes 0 to 7.
	/// </summary>
	public byte imgNum = 0;
	/// <summary>
	/// Counts tutorial pages from 1 in step with selectedMsg and returns to 1 when the tutorial
	/// ends.
	/// </summary>
	public int initialTutStage = 1;
	/// <summary>
	/// Tutorial pages handed to PopupMsgInitTut when the player answers Yes to a tutCheck popup.
	/// PopupWin walks them one page per Next press.
	/// </summary>
	string[] initTutMsg = new string[]{
		"이 게임의 목적은 1년내에 이 자산을 100억원으로 불리는 것입니다. 이 목표를 달성해야 게임이 클리어됩니다.", 
		"게임내의 현재 시간입니다. 시간은 자동으로 계속 흐르며, 30일이 한달이 됩니다. 360일이 지나면 게임목적을 달성했는지 평가받고 달성했다면 게임을 계속 플레이할 수 있고, 달성하지 못했다면 종료됩니다.", 
		"매 30일이 지날때마다 월별비용을 지불해야 합니다. 자산이 마이너스가 되면 대출을 받아야 게임을 진행할 수 있으므로 주의해 주세요.", 
		"[주문처리]\n\n책을 출간한후 서점에서 출판사로 주문이 들어오면 배송을 해야 합니다. 그 처리를 하는 화면을 엽니다.", 
		"[책만들기]\n\n주된 메뉴입니다. 게임을 클리어하기 위해선 책을 만들어 많이 팔아야 합니다.", 
		"[광고관리]\n\n좋은 책이라도 광고가 없으면 많이 팔 수 없습니다. 책별로 적절한 광고를 선택하는 집행할 수 있는 메뉴입니다.", 
		"[경영기획]\n\n직원고용, 자금대출 등 출판사 경영을 관리하는 메뉴입니다.", 
		"[각종정보]\n\n출간도서정보, 판매량 정보 등 각종 정보를 조회할 수 있습니다.",
		"이상으로 튜토리얼을 마칩니다. 더 자세한 사항들은 직접 메뉴를 열어 확인해 보시거나, 헬프화면을 참고해 주세요. 먼저 책을 한권 만들면서 시작해 주세요." };

	/// <summary>
	/// Horizontal gap after the book name in each OrderWin row. space2 pads the end of the row and
	/// space3 separates rows.
	/// </summary>
	public float space1 = 30f;
	public float space2 = 150f;
	public float space3 = 6f;
	/// <summary>
	/// Height of OrderWin's row buttons and boxes as a fraction of Screen.height. For example, 0.04
	/// on a 1080-pixel screen gives about 43 pixels.
	/// </summary>
	public float btnHeight = 0.04f;
	/// <summary>
	/// Active UI strings, filled by SetLang from one of the three tables below. Every table holds
	/// 43 entries in the same order, so an index such as gmstr[34] (short cash) means the same
	/// message in every language.
	/// </summary>
	string[] gmstr = new string[43];
	string[] gmKor = new string[] {"창닫기","주문 처리","책 만들기","광고 관리","다음","확인","이전도서","다음도서","이전단계","다음단계","장르","재고", "도서선택", "현재 광고중", 
		"아니오", "예", "제작유형결정", "번역", "감수", "교정", "편집", "디자인", "인쇄", "최종확인",
		"책의 장르에 맞는 적절한 광고 선택시 광고효과가 추가상승하며, 매니아층이 많을수록, 책의 전체적 퀄리티가 높을수록 광고효과가 올라갑니다.",
		"보유하고 있는 도서중 광고할 도서를 선택하세요.", "전략 카드의 효과로 비용이 감소했습니다.",
		"광고선택",
		"<color=#0D00FF>신규 도서의 판권구입 및 제작</color>\n\n(새로 도서를 계약하고 제작합니다)",
		"<color=#0D00FF>보유 도서 재인쇄</color>\n\n(재고가 떨어진 책을 인쇄하여 재고를 확보합니다)",
		"신규로 계약할 도서를 선택하세요. 레벨이 높을수록 잘 팔릴 가능성이 높은 도서입니다.", "보유하고 있는 도서중 추가로 인쇄할 도서를 선택하세요.", 
	"감수를 하면 원고의 내용 퀄리티가 조금 상승합니다.",
	"교정을 하면 원고의 내용 퀄리티가 조금 상승하고, 하지 않으면 오탈자가 발생하여 퀄리티 하락 및 출판사 명성에 악영향을 줄 수 있습니다.",
	"자금이 부족하여 이 제작을 진행할 수 없습니다.", "전략 카드의 효과로 제작기간이 반으로 단축되었습니다.", "오탈자가 발생하여 명성치가 하락했습니다.", "자동처리", "배송", 
	"재고가 부족하여 주문의 일부만 배송했습니다. 재고를 확보해 주세요.",
	"재고가 부족하여 배송할 수 없습니다. 재고를 확보해 주세요.", "완료", "자동"};
	string[] gmEng = new string[] {"Close","Order processing","Producing Book","Advertisement","Next","Confirm","Previous Book","Next Book","Previous Step","Next Step","Genre","Stock", "Select Book", "In advertising",
		"No", "Yes", "Production Type", "Translation", "Supervision", "Proofreading", "Editing", "Design", "Printing", "Confirm",
		"Selecting appropriate ad that match genre with book, and/or having more mania number and/or higher quality of book increases ad's effectiveness.",
		"Select book to advertise.", "Cost reduced by strategic card.",
		"Select Ad",
		"<color=#0D00FF>Purchase new book's right and producing</color>\n\n(Make a contract about book's right and produce)",
		"<color=#0D00FF>Reprinting of own book</color>\n\n(Increase stock of specific book)",
		"Choose book to purchase publication right. Higher level's book is a more salable book.",
		"Choose book to reprintso that increase stock.",
		"Supervision can slightly raise up the book's content quality.",
		"If you proofread, book's content quality will slightly rise up, if do not, misprint occur, so that book's quality and publisher's fame will slightly drop.",
		"This production can't be processed because of short cash.",
		"Production period become half by effect of strategic card.", "Because misprint was occured, publisher's fame decreased.", "Auto delivery", "Deliver",
		"Because of short stock, order shipped partially. Secure the book's stock.", "Because of no stock, order can't be shipped. Secure the book's stock.", "Completed", "Auto"};
	string[] gmChi = new string[] {"关闭","订单进行中","正在印刷图书","广告","下一步","确认","上一本书","下一本书","上一步","下一步","类型","库存", "选择图书", "广告中",
		"否", "是", "产品类型", "翻译", "监督", "校对", "编辑", "设计", "印刷", "确认",
		"选择适合图书内容的广告渠道/可以获得更多的粉丝/更多的销售量",
		"选择已有的图书来做广告", "卡牌降低了成本",
		"选择广告",
		"<color=#0D00FF>购买新书的版权来发行.</color>\n\n(签订图书的版权)",
		"<color=#0D00FF>重新印刷已有的图书</color>\n\n(增加图书的库存)",
		"选择要购买的图书版权. 高等级的书籍销售量更高.",
		"选择要重印的图书来增加库存.",
		"监督可以提升图书内容的质量.",
		"校对会提升图书的内容质量. 没有校对有可能会有印刷错字, 会降低图书质量和你的知名度.",
		"因为资金短缺, 所以无法进行生产.",
		"卡牌将生产周期减半.", "印刷错字出现, 你的知名度下降.", "自动出货", "出货",
		"库存不足, 只能出货一部分. 请补货.",
		"库存不足, 无法出货. 请补货.", "完成", "自动"};

	public float coverImgSpace = 50f;
	public float coverWidth = 120f;
	public float coverHeight = 140f;
	/// <summary>
	/// Fraction of the window height left blank in the makeStep 3 label column, so the row labels
	/// line up with the values beside them below the cover image, which is drawn 0.35 of the window
	/// height tall.
	/// </summary>
	public float imgSpaceAdj = 0.32f;

	/// <summary>
	/// Ad scale chosen on ads step 3: 0 is basic, 1 is long and 2 is large. MakeAds reads it to set
	/// the days, the cost multiplier and the index roll.
	/// </summary>
	int adsType;
	/// <summary>
	/// Base cost in won for each ad channel, in the same order as the selAdsStr tables and as the
	/// channel numbers in CheckGenre. AdsWin and MakeAds multiply it by adsType + 1.
	/// </summary>
	int[] adsCost = new int[]{200000, 500000, 2000000, 8000000, 10000000, 1000000, 3000000, 4500000, 6000000};
	string[] adsCostStr = new string[]{"20man", "50man", "200man", "800man", "1000man", "100man", "300man", "450man", "600man"};
	string[] selAdsStr = new string[]{"<b><color=#BB00FF>오프라인 서점광고</color></b>\n(가정/생활, 역사/문화\n장르에 효과적)\n(20만원)", 
		"<b><color=#BB00FF>온라인 서점광고</color></b>\n(여행, 컴퓨터/IT)\n(50만원)",
		"<b><color=#BB00FF>신문광고</color></b>\n(시/에세이, \n잡지, 경제/경영)\n(200만원)", "<b><color=#BB00FF>TV광고</color></b>\n(소설, 초중고학습)\n(800만원)",
		"<b><color=#BB00FF>인터넷 포털광고</color></b>\n(예술/대중문화, 외국어, 자기계발)\n(1000만원)", "<b><color=#BB00FF>뉴스기사광고</color></b>\n(유아동/어린이, 건강)\n(100만원)",
		"<b><color=#BB00FF>동호회 광고</color></b>\n(수험서, 만화)\n(300만원)", "<b><color=#BB00FF>학술지 광고</color></b>\n(인문 사회과학,\n자연과학,기술공학)\n(450만원)",
		"<b><color=#BB00FF>잡지광고</color></b>\n(취미/스포츠, 요리)\n(600만원)"};
	string[] selAdsStrEng = new string[] {"<b><color=#BB00FF>Offline Bookstore ad</color></b>\n(Home/Living, History/Culture\nGenre are more effective)\n(20 man won)", 
		"<b><color=#BB00FF>Online Bookstore</color></b>\n(Travel, Computer/IT)\n(50 man won)",
		"<b><color=#BB00FF>Newspaper</color></b>\n(Poetry/Essay, \nMagazine, Economic/Administration)\n(200 man won)", "<b><color=#BB00FF>TV Commercial</color></b>\n(Novel, Middle study)\n(800 man won)",
		"<b><color=#BB00FF>Internet portal</color></b>\n(Art/Public Culture, Foreign Language, Self Education)\n(1000 man won)", "<b><color=#BB00FF>Advertorial</color></b>\n(Children, Health)\n(100 man won)",
		"<b><color=#BB00FF>Club commercial</color></b>\n(Textbook, Cartoon)\n(300 man won)", "<b><color=#BB00FF>Academic journal</color></b>\n(Cultural, Social, Natural Science, Technology)\n(450 man won)",
		"<b><color=#BB00FF>Magazine</color></b>\n(Hobby/Sports, Cook)\n(600 man won)"};
	string[] selAdsStrChi = new string[] {"<b><color=#BB00FF>线下书店广告</color></b>\n(家庭/生活,历史/文化\n类型更有效)\n(20万元)", 
		"<b><color=#BB00FF>线上书店广告</color></b>\n(旅行,电脑/IT)\n(50万元)",
		"<b><color=#BB00FF>报纸</color></b>\n(诗歌/报告, \n杂志, 经济/管理)\n(200万元)", "<b><color=#BB00FF>电视广告</color></b>\n(小说, 研究)\n(800万元)",
		"<b><color=#BB00FF>网络广告</color></b>\n(艺术/公众文化, 外语, 自学教育)\n(1000万元)", "<b><color=#BB00FF>软文广告</color></b>\n(儿童,健康)\n(100万元)",
		"<b><color=#BB00FF>商业俱乐部广告</color></b>\n(教科书,动漫)\n(300万元)", "<b><color=#BB00FF>学术期刊</color></b>\n(文化,社会,自然科学,科技)\n(450万元)",
		"<b><color=#BB00FF>杂志</color></b>\n(爱好/运动,厨艺)\n(600万元)"};
	/// <summary>
	/// Three labels for the ad scale grid, rebuilt each frame on ads step 3 from the chosen
	/// channel.
	/// </summary>
	string[] adsTypeStr = new string[3];
	/// <summary>
	/// Position in the ads wizard: 1 chooses a book, 2 chooses a channel, 3 chooses the scale and
	/// confirms.
	/// </summary>
	int adsStep = 1;
	int selectedAds;
	/// <summary>
	/// Page of the contract list, and of the author view for bookType 0, in MakeWin. pageNum2 pages
	/// the ads book list and pageNum3 the reprint list. Each page holds eight books or two authors.
	/// </summary>
	int pageNum = 1;
	int pageNum2 = 1;
	/// <summary>
	/// Scratch values for MakeAds: the rolled index gain before boosts, and the amount in won
	/// charged after the scale multiplier and any cost reduction.
	/// </summary>
	float increaseAds;
	int cost;
	/// <summary>
	/// Labels for the two-button author grid; selectedAuthor picks the left or the right author of
	/// the current page.
	/// </summary>
	string[] selAutStr = new string[] {"왼쪽 저자 선택", "오른쪽 저자 선택"};
	string[] selFoStr = new string[] {"왼쪽 도서 선택", "오른쪽 도서 선택"};
	/// <summary>
	/// Eight grid labels shared by the ads book list, the contract list and the reprint list. Each
	/// pass rewrites the slots for the current page and blanks the unused tail.
	/// </summary>
	string[] selOwnStr = new string[8];
	int selectedAuthor;
	int chosenAuthor;
	int selFoBook;
	int chosenBook;
	int selOwnBook;
	/// <summary>
	/// Absolute index of the chosen book in whichever list the current wizard uses: pub.bookList
	/// for ads and reprints, bm.availableBooks for contracts and the EZGUI list. Grid pages compute
	/// it as page * 8 - 8 + slot.
	/// </summary>
	public int chosenOwnBook;
	/// <summary>
	/// Position in the make wizard, read together with bookType. Reprints run 1 type, 2 book, 3
	/// print, 4 confirm. Contracts run 1, 2 list, 3 details, 4 translation (foreign books only), 5
	/// supervision, 6 proofreading, 7 editing, 8 design, 9 print, 10 confirm.
	/// </summary>
	int makeStep = 1;

	/// <summary>
	/// Selections and costs of the make steps. Each step rewrites its own fields every frame it is
	/// shown, and the fields keep their values while the player moves on, so the totals in MakeWin
	/// add up choices made on earlier steps.
	/// </summary>
	int supervising;
	int superCost;
	int superDay;
	int translation;
	int transCost;
	int proofreading;
	int proofCost;
	int proofDay;
	int coverD;
	int coverCost;
	int bodyD;
	int bodyCost;
	int printNum;
	/// <summary>
	/// Per-copy print price after the page and colour adjustment; howmanyPrint holds the copy
	/// count. Both come from the print step.
	/// </summary>
	int costRevised;
	int selectedPDay;
	int howmanyPrint;

	string[] superStr = new string[]{"감수안함", "하급감수\n비용 : 15만원", "중급감수\n비용 : 40만원", "상급감수\n비용 : 150만원"};
	string[] superStrEng = new string[]{"No supervision", "Low class\nCost : 15man won", "Middle class\nCost : 40man won", "High class\nCost : 150man won"};
	string[] superStrChi = new string[]{"无监督", "低等品质\n费用:15万元", "中等品质\n费用:40万元", "高等品质\n费用:150万元"};
	/// <summary>
	/// Supervision fees in won, indexed like the superStr tables. The same choice goes to MakeBook,
	/// which raises contentIndex by 20, 35 or 70 for choices 1 to 3.
	/// </summary>
	int[] supervisingCosts = new int[]{0, 150000, 400000, 1500000};
	string[] transStrEng = new string[]{"D grade translator\nPer page 1500won", "C grade translator\nPer page 3000won", "B grade translator\nPer page 7000won", "A grade translator\nPer page 15000won"};
	string[] transStr = new string[]{"D급 번역가\n페이지당 1500원", "C급 번역가\n페이지당 3000원", "B급 번역가\n페이지당 7000원", "A급 번역가\n페이지당 15000원"};
	string[] transStrChi = new string[]{"D 级翻译家\n每页1500元", "C 级翻译家\n每页3000元", "B 级翻译家\n每页7000元", "A 级翻译家\n每页15000元"};
	/// <summary>
	/// Translation fee per page in won by translator grade. The total is pages times this fee, so
	/// 300 pages at index 2 cost 2,100,000.
	/// </summary>
	int[] transCosts = new int[]{1500, 3000, 7000, 15000};
	/// <summary>
	/// Days that translation adds to a foreign book, fixed at one whatever grade is chosen.
	/// </summary>
	int transDay = 1;
	string[] proofStr = new string[]{"교정안함", "1회 교정\n페이지당 1000원", "2회 교정\n페이지당 2500원", "3회 교정\n페이지당 6000원"};
	string[] proofStrEng = new string[]{"No proofreading", "Proofreading Once\nPer page 1000won", "Proofreading Twice\nPer page 2500won", "Proofreading 3 times\nPer page 6000won"};
	string[] proofStrChi = new string[]{"无校对", "校对一次\n每页1000元", "校对2次\n每页2500元", "校对3次\n每页6000元"};
	/// <summary>
	/// Proofreading fee per page in won. proofDays holds the matching extra days, all zero, so
	/// proofreading adds cost but no time.
	/// </summary>
	int[] proofCosts = new int[]{0, 1000, 2500, 6000};
	int[] proofDays = new int[]{0, 0, 0, 0};
	string[] coverStr = new string[]{"자작 표지 디자인\n비용 0", "표지 퀄리티 D급\n비용 10만원", "표지 퀄리티 C급\n비용 40만원", "표지 퀄리티 B급\n비용 100만원", "표지 퀄리티 A급\n비용 200만원"};
	string[] coverStrEng = new string[]{"Self bookcover design\nCost : 0", "Bookcover Quality D grade\nCost : 10man won", "Bookcover Quality C grade\nCost : 40man won", "Bookcover Quality B grade\nCost : 100man won", "Bookcover Quality A grade\nCost : 200man won"};
	string[] coverStrChi = new string[]{"自己设计封面\nCost : 0", "D级封面设计\n费用:10万元 ", "C级封面设计\n费用:40万元 ", "B级封面设计\n费用:100万元 ", "A级封面设计\n费用:200万元 "};
	/// <summary>
	/// Cover and body design fees in won, indexed like their label tables. MakeBook turns the same
	/// index into a random band for the design index.
	/// </summary>
	int[] coverCosts = new int[]{0, 100000, 400000, 1000000, 2000000};
	string[] bodyStr = new string[]{"자작 본문 디자인\n비용 0", "본문 퀄리티 D급\n비용 20만원", "본문 퀄리티 C급\n비용 60만원", "본문 퀄리티 B급\n비용 140만원", "본문 퀄리티 A급\n비용 300만원"};
	string[] bodyStrEng = new string[]{"Self body design\nCost : 0", "Body Quality D grade\nCost : 20man won", "Body Quality C grade\nCost : 60man won", "Body Quality B grade\nCost : 140man won", "Body Quality A grade\nCost : 300man won"};
	string[] bodyStrChi = new string[]{"自己设计书体\nCost : 0", "D级书体设计\n费用:20万元 ", "C级书体设计\n费用:60万元 ", "B级书体设计\n费用:140万元 ", "A级书体设计\n费用:300万元"};
	int[] bodyCosts = new int[]{0, 200000, 600000, 1400000, 3000000};
	string[] printStr = new string[]{"500부", "1000부", "2000부", "3000부", "5000부", "2만부", "5만부", "10만부", "16만부"};
	string[] printStrEng = new string[]{"500 copies", "1000 copies", "2000 copies", "3000 copies", "5000 copies", "20,000 copies", "50,000 copies", "100,000 copies", "160,000 copies"};
	string[] printStrChi = new string[]{"500 本", "1000 本", "2000 本", "3000 本", "5000 本", "20,000 本", "50,000 本", "100,000 本", "160,000 本"};
	/// <summary>
	/// Print run options: copies, price per copy in won for a 300-page mono book, and days. Larger
	/// runs cost less per copy but take longer; index 4 is 5,000 copies at 1,900 won each over 3
	/// days.
	/// </summary>
	int[] printStrInt = new int[]{500, 1000, 2000, 3000, 5000, 20000, 50000, 100000, 160000};
	int[] printCost = new int[]{3000, 2700, 2400, 2100, 1900, 1700, 1600, 1500, 1400};
	int[] printDay = new int[]{1, 1, 2, 2, 3, 4, 5, 6, 7};
	string[] bookTypeStr = new string[]{"저자 섭외 및\n\n 원고 기획", "해외 도서\n\n판권 획득", "보유 도서\n\n추가 인쇄"};
	int pageNum3 = 1;
	/// <summary>
	/// Buttons on step 1 set only 3 (contract) or 2 (reprint), and bmNextBtn also sets 3. The 0 and
	/// 1 branches in MakeWin read from bm.aut and bm.foreignBooks.
	/// </summary>
	public int bookType = 0; //0 - 국내  1 - 해외  2- 출판사보유 3 - 책만들기로 다시만들기(계약한 책을 재인쇄) 
	/// <summary>
	/// Set on editing step 7 when an editor slot is free, so that step shows a zero cost. Stepping
	/// back clears it.
	/// </summary>
	bool useEditStaff = false;
	int editCost;
	int designCost;
	string pcostStr;
	int pcost;
	int totalDay;
	int totalCost;
	/// <summary>
	/// Local slot (0 to 7) of the last book on a partial page; the remaining grid labels are
	/// blanked from the slot after it. lastReprintSlot does the same for the reprint list.
	/// </summary>
	int lastSlot;
	int lastReprintSlot;

	/// <summary>
	/// Manager references fetched once in Start and used by every window.
	/// </summary>
	SubWindow2 sub2;
	BookMarket bm;
	[SerializeField]
	public
	Publisher pub;

	//easy scroll test
	public UIScrollList booklist;
	public GameObject bookPrefab;
	public UIPanel bookPanel1;
	public UIPanel bookPanel2;
	public UIPanelManager bmPanelManager;
	public GameObject ezbmWin;
	public OTSprite bcoverImg;
	public SpriteText bname;
	public SpriteText blevel;
	public SpriteText bfee;
	public SpriteText bauthor;
	public SpriteText bgenre;
	public SpriteText bpagenum;
	public SpriteText breqfame;
	public SpriteText btranslator;
	public SpriteText bforeign;
	public SpriteText bcontent;
	public SpriteText bsummary;

	/// <summary>
	/// Genre of the previous new book, kept by CheckManiaGenre to detect two productions of the
	/// same genre in a row.
	/// </summary>
	public BookGenre prevGenre;

	/// <summary>
	/// True from PopupMsgInitTut until the last tutorial page is confirmed; Update keeps the game
	/// clock stopped meanwhile.
	/// </summary>
	public bool nowTuto;

	/// <summary>
	/// Keeps the first SubWindow as the singleton and destroys the GameObject of any later copy, so
	/// only one set of windows draws.
	/// </summary>
	void Awake() {
		//make unique this object
		if (instance == null){
			instance = this;
		}
		else if (instance != null && instance.gameObject != gameObject) {
			Destroy(gameObject);
		}
	}
	
	// Get singleton instance
	public static SubWindow Instance() {
		if (instance == null) {
			GameObject notifier = new GameObject("SubWindow");
			notifier.AddComponent<SubWindow>();
		}
		return instance;
	}

	/// <summary>
	/// Collects the shared managers, fills gmstr for the current language, then hides the EZGUI
	/// book window until SetEzguiBM opens it.
	/// </summary>
	void Start () {
		bm = BookMarket.Instance();
		pub = PublisherManager.Instance().myPub;
		sub2 = SubWindow2.Instance();
		SetLang();
		ezbmWin.SetActive(false);
	}

	/// <summary>
	/// Copies the table for GameManager's current language into gmstr element by element. A
	/// language other than the three leaves gmstr as it was, so the method must run again after the
	/// language changes.
	/// </summary>
	public void SetLang()
	{
		switch (GameManager.Instance().lang)
		{
		case Language.Korean:
			for (int i = 0; i < gmKor.Length; i++)
			{
				gmstr[i] = gmKor[i];
			}
			break;
		case Language.English:
			for (int i = 0; i < gmEng.Length; i++)
			{
				gmstr[i] = gmEng[i];
			}
			break;
		case Language.Chinese:
			for (int i = 0; i < gmChi.Length; i++)
			{
				gmstr[i] = gmChi[i];
			}
			break;
		}
	}

	// Update is called once per frame
	void Update () {
		if (openOrderWin || openPopUp || openMakeWin || sub2.openAdminWin || openAdsWin ||
		    		sub2.openInfoWin || PublisherManager.Instance().minusCash || ChartManager.chartOpened || nowTuto
		    || HelpScript.Instance().nowHelp || GameManager.State == GameState.GameOver || pauseTime) {
			TimeManager.Instance().stopGame = true;
		} else {
			TimeManager.Instance().stopGame = false;
		}
	}

	/// <summary>
	/// Rebuilds bm.availableBooks from bm.booksByLevel in that list's order. An uncontracted book
	/// joins when its required fame is at most the publisher's fame. When fame is below zero,
	/// uncontracted level-1 books also join, so a publisher with negative fame still sees them.
	/// </summary>
	public void SetBookMakeList () {
		bm.availableBooks.Clear();

		for(int i = 0; i<bm.booksByLevel.Count; i++) {
			if(bm.booksByLevel[i].requiredFame <= pub.Fame && !bm.booksByLevel[i].contracted) {
				bm.availableBooks.Add(bm.booksByLevel[i]);
			}
			if(pub.Fame < 0 && bm.booksByLevel[i].bookLevel == 1 && !bm.booksByLevel[i].contracted) {
				bm.availableBooks.Add(bm.booksByLevel[i]);
			}
		}
	}

	/// <summary>
	/// Sets the skin, shrinks fonts on narrow screens, and draws each open window only while
	/// Application.genuine is true. Each window has its own ID: 1 for orders, 2 for making, 3 for
	/// ads and 99 for the popup.
	/// </summary>
	void OnGUI () {
		GUI.skin = subwinSkin;
		if (GameManager.lowWidth) {
			subwinSkin.label.fontSize = GameManager.Instance().msgFontSize;
			subwinSkin.button.fontSize = GameManager.Instance().msgFontSize;
			subwinSkin.box.fontSize = GameManager.Instance().msgFontSize;
		}
		if(Application.genuine) {

		if (openOrderWin) { //주문처리(도매업체로부터 서점의 주문)
			// The Close button is a plain GUI.Button outside the window, placed at the window's
			// right edge near the bottom of the screen.
			if(GUI.Button (new Rect (popWinRect1.x + popWinRect1.width, Screen.height * 0.9f, Screen.width * 0.15f, Screen.width * 0.1f), gmstr[0]))
			{
				SoundManager.Instance().Play(SoundManager.Instance().simpleBtnEffect, false);
				openOrderWin = false;
			}
			popWinRect1 = GUI.Window(1, popWinRect1, OrderWin, gmstr[1]);
		}

		if (openPopUp) {
			popupWinRect = GUI.Window(99, popupWinRect, PopupWin, string.Empty);

		}

		// Closing the make window also lifts pauseTime and rewinds makeStep to 1, so the next
		// opening starts on the type choice.
		if (openMakeWin) {
			if(GUI.Button (new Rect (popWinRect2.x + popWinRect2.width, Screen.height * 0.9f, Screen.width * 0.15f, Screen.width * 0.1f), gmstr[0]))
			{
				SoundManager.Instance().Play(SoundManager.Instance().simpleBtnEffect, false);
				openMakeWin = false;
				pauseTime = false;
				makeStep = 1;
			}
			popWinRect2 = GUI.Window(2, popWinRect2, MakeWin, gmstr[2]);
		}

		// Closing the ads window rewinds both the step and the book page, unlike the No and Yes
		// buttons of step 3, which leave pageNum2 as it is.
		if (openAdsWin) {
			if(GUI.Button (new Rect (popWinRect2.x + popWinRect2.width, Screen.height * 0.9f, Screen.width * 0.15f, Screen.width * 0.1f), gmstr[0]))
			{
				SoundManager.Instance().Play(SoundManager.Instance().simpleBtnEffect, false);
				openAdsWin = false;
				adsStep = 1;
				pageNum2 = 1;
			}
			popWinRect2 = GUI.Window(3, popWinRect2, AdsWin, gmstr[3]);
		}

		}
	}

	/// <summary>
	/// Draws the popup body: the message centred between flexible spaces, then a row of buttons
	/// chosen by ptype. BringWindowToFront(99) keeps the popup above the order, make and ads
	/// windows drawn in the same pass.
	/// </summary>
	void PopupWin (int windowID) {
		
		GUI.BringWindowToFront(99);
		GUILayout.BeginVertical ();
		GUILayout.FlexibleSpace ();
		if (GameManager.lowWidth) {
			popupStyle1.fontSize = GameManager.Instance().msgFontSize;
		}
		// Tutorial pages come from popupMsgs; every other popup kind shows the single popupMsg.
		if (ptype != PopType.initialTutorial) {
			GUILayout.Label (popupMsg, popupStyle1);
		}
		else {
			GUILayout.Label(popupMsgs[selectedMsg], popupStyle1);
		}
		
		GUILayout.FlexibleSpace ();
		GUILayout.BeginHorizontal ();
		
		GUILayout.FlexibleSpace ();
		switch (ptype) {
		case PopType.justOK:
			// OK only closes the popup and clears the message.
			if (GUILayout.Button ("OK", GUILayout.Width (Screen.width*0.15f), GUILayout.Height (Screen.width*0.1f))) {
				popupMsg = null;
				openPopUp = false;
				SoundManager.Instance().Play(SoundManager.Instance().simpleBtnEffect, false);
			}
			break;
		case PopType.quitCheck:
			// Yes quits the application; No just closes the popup.
			if (GUILayout.Button ("Yes", GUILayout.Width (Screen.width*0.15f), GUILayout.Height (Screen.width*0.1f))) {
				popupMsg = null;
				openPopUp = false;
				Application.Quit();
			}
			GUILayout.FlexibleSpace ();
			if (GUILayout.Button ("No", GUILayout.Width (Screen.width*0.15f), GUILayout.Height (Screen.width*0.1f))) {
				popupMsg = null;
				openPopUp = false;
				SoundManager.Instance().Play(SoundManager.Instance().simpleBtnEffect, false);
			}
			break;
		case PopType.initialTutorial:
			// While another page follows, the tutorial shows the page's image and a Next button
			// that advances the page, the stage and the image together. On the last page the image
			// is cleared and Confirm ends the tutorial.
			if(selectedMsg + 1 < popupMsgs.Length) {
				tutTexture.texture = tutImgs[imgNum];
				if(GUILayout.Button (gmstr[4], GUILayout.Width (Screen.width*0.15f), GUILayout.Height (Screen.width*0.1f)))
				{
					selectedMsg++;
					initialTutStage++;
					imgNum++;
					SoundManager.Instance ().Play (SoundManager.Instance ().simpleBtnEffect, false);
				}
			}
			else {
				tutTexture.texture = null;
				if(GUILayout.Button (gmstr[5], GUILayout.Width (Screen.width*0.15f), GUILayout.Height (Screen.width*0.1f)))
				{
					// Ending the tutorial resets its counters for a later run and re-enables the
					// collider of BookMakeLine's line1btn, which the Yes answer to tutCheck
					// disabled.
					initialTutStage = 1;
					selectedMsg = 0;
					openPopUp = false;
					tutTexture.texture = null;
					imgNum = 0;
					nowTuto = false;
					SoundManager.Instance ().Play (SoundManager.Instance ().simpleBtnEffect, false);
					BookMakeLine.Instance().line1btn.gameObject.GetComponent<Collider>().enabled = true;
				}
			}
			break;
		case PopType.goToMain:
			// Confirm closes the popup and asks GameManager to return to the main screen.
			if (GUILayout.Button (gmstr[5], GUILayout.Width (Screen.width*0.15f), GUILayout.Height (Screen.width*0.1f)))
			{
				openPopUp = false;
				SoundManager.Instance ().Play (SoundManager.Instance ().simpleBtnEffect, false);
				GameManager.Instance ().ReturnToMain ();
			}
			break;
		case PopType.tutCheck:
			// Yes starts the tutorial pages and disables line1btn's collider, so that button
			// cannot be pressed until the tutorial ends. No closes the popup and leaves the
			// collider enabled.
			if (GUILayout.Button ("Yes", GUILayout.Width (Screen.width*0.15f), GUILayout.Height (Screen.width*0.1f)))
			{
				popupMsg = null;
				openPopUp = false;
				PopupMsgInitTut(initTutMsg);
				BookMakeLine.Instance().line1btn.gameObject.GetComponent<Collider>().enabled = false;
				SoundManager.Instance ().Play (SoundManager.Instance ().simpleBtnEffect, false);
			}
			GUILayout.FlexibleSpace ();
			if (GUILayout.Button ("No", GUILayout.Width (Screen.width*0.15f), GUILayout.Height (Screen.width*0.1f)))
			{
				popupMsg = null;
				openPopUp = false;
				BookMakeLine.Instance().line1btn.gameObject.GetComponent<Collider>().enabled = true;
				SoundManager.Instance ().Play (SoundManager.Instance ().simpleBtnEffect, false);
			}
			break;
		case PopType.ending:
			// Yes closes the popup and play goes on. No switches GameManager to GameOver, which
			// Update also treats as a reason to stop time.
			if (GUILayout.Button ("Yes", GUILayout.Width (Screen.width*0.15f), GUILayout.Height (Screen.width*0.1f)))
			{
				popupMsg = null;
				openPopUp = false;
				SoundManager.Instance ().Play (SoundManager.Instance ().simpleBtnEffect, false);
			}
			GUILayout.FlexibleSpace ();
			if (GUILayout.Button ("No", GUILayout.Width (Screen.width*0.15f), GUILayout.Height (Screen.width*0.1f)))
			{
				popupMsg = null;
				openPopUp = false;
				SoundManager.Instance ().Play (SoundManager.Instance ().simpleBtnEffect, false);
				GameManager.Instance().ChangeGameState(GameState.GameOver);
			}
			break;
		}
		
		GUILayout.FlexibleSpace ();
		GUILayout.EndHorizontal ();
		GUILayout.FlexibleSpace ();
		GUILayout.EndVertical ();
		
	}

	/// <summary>
	/// Each setter opens the single popup with a message and a kind. A call made while a popup is
	/// open replaces its message and kind, so only the latest one is seen.
	/// </summary>
	public void PopupMsgFunc (string msg) {
		openPopUp = true;
		popupMsg = msg;
		ptype = PopType.justOK;
	}
	
	public void PopupMsgQuit (string msg) {
		openPopUp = true;
		popupMsg = msg;
		ptype = PopType.quitCheck;
	}

	/// <summary>
	/// Starts the tutorial: sets nowTuto so time stops, and shows the given pages from selectedMsg,
	/// which the tutorial's last Confirm resets to 0.
	/// </summary>
	public void PopupMsgInitTut (string[] msg) {
		nowTuto = true;
		openPopUp = true;
		popupMsgs = msg;
		ptype = PopType.initialTutorial;
	}

	public void PopupMsgGoToMain (string msg) {
		openPopUp = true;
		popupMsg = msg;
		ptype = PopType.goToMain;
	}
	public void PopupMsgTutCheck (string msg) {
		openPopUp = true;
		popupMsg = msg;
		ptype = PopType.tutCheck;
	}
	public void PopupMsgShowPaid (string msg) {
		openPopUp = true;
		popupMsg = msg;
		ptype = PopType.showPaid;
	}

	public void PopupEnding (string msg) {
		openPopUp = true;
		popupMsg = msg;
		ptype = PopType.ending;
	}

	/// <summary>
	/// Ads wizard. Step 1 lists the publisher's books eight per page, step 2 picks one of nine
	/// channels and step 3 picks the scale. Yes on step 3 checks marketing capacity and cash before
	/// calling MakeAds.
	/// </summary>
	void AdsWin (int windowID) {
		if (adsStep == 1) {
			GUI.Label(new Rect(popWinRect2.width/2 - 40, 50, 200, 50), gmstr[12]);
			GUI.Label (new Rect(popWinRect2.width * 0.2f, 100f, popWinRect2.width * 0.7f, 100f), gmstr[25]);
			// With no books every slot is blank, so the grid shows empty buttons and Next cannot
			// leave step 1.
			if (pub.bookList.Count == 0) {
				for (int i = 0; i < 8; i++) {
					selOwnStr[i] = string.Empty;
				}
			} else {
				// The grid shows 8 books per page. With 11 books on page 2, indices 8 to 10 fill
				// slots 0 to 2 and slots 3 to 7 are blanked from lastSlot + 1.
				if (pub.bookList.Count < 8 + (pageNum2-1)*8) {
					// Partial page: fills the slots from the page's first book to the last book,
					// recording the last slot used.
					for (int i = 0 + (pageNum2-1)*8; i < pub.bookList.Count; i++)
					{
						selOwnStr [i - ((pageNum2-1)*8)] = pub.bookList[i].Name + "\n" + gmstr[10] + " : " + pub.bookList[i].genreStr +
							"\n" + gmstr[11] + " : " + pub.bookList[i].publisherStock + (pub.bookList[i].advertised ? "\n<color=#B7FF00>" + gmstr[13] + "</color>" : string.Empty);
						if(i == pub.bookList.Count - 1) {
							lastSlot = i - ((pageNum2-1)*8);
						}
					}
					for(int i = lastSlot + 1; i<8; i++)
						selOwnStr[i] = string.Empty;
				} else {
					// Full page: slots 0 to 7 take books (page - 1) * 8 to (page - 1) * 8 + 7. A
					// list of exactly 8 * page books takes this branch, for example 16 books on
					// page 2.
					for (int i = 0 + (pageNum2-1)*8; i < 8 + (pageNum2-1)*8; i++)
					{
						selOwnStr [i - ((pageNum2-1)*8)] = pub.bookList[i].Name + "\n" + gmstr[10] + " : " + pub.bookList[i].genreStr +
					       "\n" + gmstr[11] + " : " + pub.bookList[i].publisherStock + (pub.bookList[i].advertised ? "\n<color=#B7FF00>" + gmstr[13] + "</color>" : string.Empty);
					}

				}
			}
			// Two-column grid over the eight labels. Blank slots can still be selected, which is
			// why Next checks the index against the list size.
			selOwnBook = GUI.SelectionGrid(new Rect(popWinRect2.width * 0.05f, popWinRect2.height * 0.2f, popWinRect2.width * 0.9f, popWinRect2.height * 0.5f),
			                               selOwnBook, selOwnStr, 2);

			if (GUI.Button(new Rect(popWinRect2.width * 0.2f, popWinRect2.height * 0.75f, Screen.width * 0.17f, Screen.width * 0.1f), gmstr[6]))
			{
				SoundManager.Instance().Play(SoundManager.Instance().simpleBtnEffect, false);
				if(pageNum2 > 1)
					pageNum2 -= 1;
			}
			
			if (GUI.Button(new Rect(popWinRect2.width * 0.6f, popWinRect2.height * 0.75f, Screen.width * 0.17f, Screen.width * 0.1f), gmstr[7]))
			{
				SoundManager.Instance().Play(SoundManager.Instance().simpleBtnEffect, false);
				// Float division lets a partial last page be reached: 9 books give 1.125, so page
				// 2 opens; 16 books give 2.0, so the page stops at 2.
				if(pageNum2 < pub.bookList.Count/8f)
					pageNum2 += 1;
			}

			// Turns the page and slot into a book index; page 2, slot 3 gives 11.
			chosenOwnBook = pageNum2 * 8 - 8 + selOwnBook;
		}

		else if (adsStep == 2) {
			// Channel grid in three columns; selectedAds indexes adsCost, the label tables and
			// CheckGenre's channel numbers.
			GUI.Label(new Rect(popWinRect2.width/2 - 40, 50, 200, 50), gmstr[27]);
			GUI.Label(new Rect(popWinRect2.width * 0.1f, popWinRect2.height * 0.15f, popWinRect2.width * 0.8f, 100f), gmstr[24]);
			if(GameManager.Instance().lang == Language.Korean) {
				selectedAds = GUI.SelectionGrid (new Rect (popWinRect2.width * 0.05f, popWinRect2.height * 0.25f, popWinRect2.width * 0.9f, popWinRect2.height * 0.55f), 
				                                 selectedAds, selAdsStr, 3);
			} else if(GameManager.Instance().lang == Language.English) {
				selectedAds = GUI.SelectionGrid (new Rect (popWinRect2.width * 0.05f, popWinRect2.height * 0.25f, popWinRect2.width * 0.9f, popWinRect2.height * 0.55f), 
				                                 selectedAds, selAdsStrEng, 3);
			} else {
				selectedAds = GUI.SelectionGrid (new Rect (popWinRect2.width * 0.05f, popWinRect2.height * 0.25f, popWinRect2.width * 0.9f, popWinRect2.height * 0.55f), 
				                                 selectedAds, selAdsStrChi, 3);
			}
		}

		else if (adsStep == 3) {
			if(GameManager.Instance().lang == Language.Korean) {
				GUI.Label (new Rect (popWinRect2.width * 0.3f, popWinRect2.height * 0.1f, 300, 50), "[광고 규모선택 및 최종확인]");
				GUI.Label (new Rect (popWinRect2.width * 0.2f, popWinRect2.height * 0.15f, 400, 50), "선택도서 : " + pub.bookList [chosenOwnBook].Name);
				GUI.Label (new Rect (popWinRect2.width * 0.3f, popWinRect2.height * 0.2f, 300, 50), "장르 : " + pub.bookList [chosenOwnBook].genreStr);
				// The index ranges shown use integer division, so a 200,000-won channel shows 8 to
				// 13 (13.33 truncated). The large scale multiplies each end by 3.5, giving 28 to
				// 45.5. MakeAds rolls within these bounds.
				adsTypeStr[0] = selAdsStr [selectedAds] + "\n(기본)\n\n비용 : " + GameManager.Instance().ReturnSimpleStr(adsCost [selectedAds]) + "원\n\n광고지수 상승치 : \n" +
					(adsCost [selectedAds] / 25000) + "~" + (adsCost [selectedAds] / 15000) + "\n\n기간 : 20일";
				adsTypeStr[1] = selAdsStr [selectedAds] + "\n(길게)\n\n비용 : " + GameManager.Instance().ReturnSimpleStr(adsCost [selectedAds] * 2) + "원\n\n광고지수 상승치 : \n" +
					(adsCost [selectedAds] / 25000) + "~" + (adsCost [selectedAds] / 15000) + "\n\n기간 : 45일";
				adsTypeStr[2] = selAdsStr [selectedAds] + "\n(크게)\n\n비용 : " + GameManager.Instance().ReturnSimpleStr(adsCost [selectedAds] * 3) + "원\n\n광고지수 상승치 : \n" +
					(adsCost [selectedAds] / 25000 * 3.5) + "~" + (adsCost [selectedAds] / 15000 * 3.5) + "\n\n기간 : 20일";
				GUI.Label (new Rect (popWinRect2.width * 0.3f, popWinRect2.height * 0.8f, 400, 50), "위 설정으로 광고를 집행합니다.");
			} else if(GameManager.Instance().lang == Language.English) {
				GUI.Label (new Rect (popWinRect2.width * 0.3f, popWinRect2.height * 0.1f, 300, 50), "Select ad's scale");
				GUI.Label (new Rect (popWinRect2.width * 0.2f, popWinRect2.height * 0.15f, 400, 50), "Selected book : " + pub.bookList [chosenOwnBook].Name);
				GUI.Label (new Rect (popWinRect2.width * 0.3f, popWinRect2.height * 0.2f, 300, 50), "Genre : " + pub.bookList [chosenOwnBook].genreStr);
				adsTypeStr[0] = selAdsStrEng [selectedAds] + "\n(Basic)\n\nCost : " + GameManager.Instance().ReturnSimpleStr(adsCost [selectedAds]) + "won\n\nAd index increase : \n" +
					(adsCost [selectedAds] / 25000) + "~" + (adsCost [selectedAds] / 15000) + "\n\nPeriod : 20 days";
				adsTypeStr[1] = selAdsStrEng [selectedAds] + "\n(Long)\n\nCost : " + GameManager.Instance().ReturnSimpleStr(adsCost [selectedAds] * 2) + "won\n\nAd index increase : \n" +
					(adsCost [selectedAds] / 25000) + "~" + (adsCost [selectedAds] / 15000) + "\n\nPeriod : 45 days";
				adsTypeStr[2] = selAdsStrEng [selectedAds] + "\n(Large)\n\nCost : " + GameManager.Instance().ReturnSimpleStr(adsCost [selectedAds] * 3) + "won\n\nAd index increase : \n" + 
					(adsCost [selectedAds] / 25000 * 3.5) + "~" + (adsCost [selectedAds] / 15000 * 3.5) + "\n\nPeriod : 20 days";
				GUI.Label (new Rect (popWinRect2.width * 0.3f, popWinRect2.height * 0.8f, 400, 50), "Execute ad as above setting.");
			} else {
				GUI.Label (new Rect (popWinRect2.width * 0.3f, popWinRect2.height * 0.1f, 300, 50), "选择广告规模");
				GUI.Label (new Rect (popWinRect2.width * 0.2f, popWinRect2.height * 0.15f, 400, 50), "选择的图书: " + pub.bookList [chosenOwnBook].Name);
				GUI.Label (new Rect (popWinRect2.width * 0.3f, popWinRect2.height * 0.2f, 300, 50), "类型: " + pub.bookList [chosenOwnBook].genreStr);
				adsTypeStr[0] = selAdsStrChi [selectedAds] + "\n(基本)\n\n费用 : " + GameManager.Instance().ReturnSimpleStr(adsCost [selectedAds]) + "元\n\n广告指数增加 : \n" +
					(adsCost [selectedAds] / 25000) + "~" + (adsCost [selectedAds] / 15000) + "\n\n周期 : 20 天";
				adsTypeStr[1] = selAdsStrChi [selectedAds] + "\n(长期)\n\n费用 : " + GameManager.Instance().ReturnSimpleStr(adsCost [selectedAds] * 2) + "元\n\n广告指数增加 : \n" +
					(adsCost [selectedAds] / 25000) + "~" + (adsCost [selectedAds] / 15000) + "\n\n周期 : 45 天";
				adsTypeStr[2] = selAdsStrChi [selectedAds] + "\n(大规模)\n\n费用 : " + GameManager.Instance().ReturnSimpleStr(adsCost [selectedAds] * 3) + "元\n\n广告指数增加 : \n" + 
					(adsCost [selectedAds] / 25000 * 3.5) + "~" + (adsCost [selectedAds] / 15000 * 3.5) + "\n\n周期 : 20 天";
				GUI.Label (new Rect (popWinRect2.width * 0.3f, popWinRect2.height * 0.8f, 400, 50), "执行上述的广告");
			}
			// Scale grid: index 0 is basic (cost x1, 20 days), 1 is long (x2, 45 days), 2 is large
			// (x3, 20 days, larger index gain).
			adsType = GUI.SelectionGrid (new Rect (popWinRect2.width * 0.05f, popWinRect2.height * 0.3f, popWinRect2.width * 0.9f, popWinRect2.height * 0.45f), 
			                             adsType, adsTypeStr, 3);
		}

		// Steps 1 and 2 show Prev and Next; step 3 replaces them with No and Yes.
		if (adsStep != 3) {
			if(GUI.Button(new Rect(popWinRect2.width * 0.2f, popWinRect2.height * 0.85f, Screen.width * 0.17f, Screen.width * 0.1f), gmstr[8]))
			{
				SoundManager.Instance().Play(SoundManager.Instance().simpleBtnEffect, false);
				if(adsStep > 1)
					adsStep -= 1;
			}
			if(GUI.Button(new Rect(popWinRect2.width * 0.6f, popWinRect2.height * 0.85f, Screen.width * 0.17f, Screen.width * 0.1f), gmstr[9]))
			{
				SoundManager.Instance().Play(SoundManager.Instance().simpleBtnEffect, false);
				if(adsStep == 1) {
					// Step 1 only advances with a real book that is not already being advertised.
					if(chosenOwnBook < pub.bookList.Count && pub.bookList[chosenOwnBook] != null && !pub.bookList[chosenOwnBook].advertised)
						adsStep += 1;
				}
				else if(adsStep == 2) {
					adsStep += 1;
				}
			}
		}
		else { 
			if(GUI.Button(new Rect(popWinRect2.width * 0.2f, popWinRect2.height * 0.85f, Screen.width * 0.15f, Screen.width * 0.1f), gmstr[14]))
			{
				SoundManager.Instance().Play(SoundManager.Instance().simpleBtnEffect, false);
				openAdsWin = false;
				adsStep = 1;
			}
			// Yes closes the wizard before checking anything, so a failed check shows a popup
			// instead of the window. An ad runs only while totalSalesCur exceeds totalAdsCur,
			// which this button raises by one per ad.
			if(GUI.Button(new Rect(popWinRect2.width * 0.6f, popWinRect2.height * 0.85f, Screen.width * 0.15f, Screen.width * 0.1f), gmstr[15]))
			{
				SoundManager.Instance().Play(SoundManager.Instance().simpleBtnEffect, false);
				openAdsWin = false;
				adsStep = 1;
				if(pub.totalSalesCur > PublisherManager.Instance().myPub.totalAdsCur) {
					// The cash check multiplies by adsType + 1, matching the x1, x2 and x3 costs
					// that MakeAds charges. It uses the full cost before any reduction, so the
					// 500,000-won channel at the long scale needs 1,000,000 in cash.
					if(pub.cash >= adsCost[selectedAds]*(adsType + 1)) {
						MakeAds(pub.bookList[chosenOwnBook], selectedAds, adsType, adsCost[selectedAds]);
						PublisherManager.Instance().myPub.totalAdsCur += 1;
					} else {
						if(GameManager.Instance().lang == Language.Korean) {
							PopupMsgFunc ("자금이 부족하여 이 광고를 집행할 수 없습니다.");
						} else if(GameManager.Instance().lang == Language.English) {
							PopupMsgFunc ("You can't execute this ad because of short cash.");
						} else {
							PopupMsgFunc ("因为现金不足, 你无法登出广告");
						}
					}
				} else {
					// When capacity is reached, salesStaffNum == 4 picks the message saying staff
					// is at the maximum; otherwise the message says staff is short.
					if(GameManager.Instance().lang == Language.Korean) {
						if(pub.salesStaffNum == 4) {
							PopupMsgFunc ("마케팅 직원의 수가 최대에 달하여 더이상 동시에 광고를 할 수 없습니다. 다른 광고가 끝난후에 가능합니다.");
						} else {
							PopupMsgFunc ("마케팅 직원의 수가 부족하여 광고를 집행할 수 없습니다."); 
						}
					} else if(GameManager.Instance().lang == Language.English) {
						if(pub.salesStaffNum == 4) {
							PopupMsgFunc ("You can't ad more currently. Other ads should be end firstly.");
						} else {
							PopupMsgFunc ("You can't ad because of short marketing staff.");
						}
					} else {
						if(pub.salesStaffNum == 4) {
							PopupMsgFunc ("无法登出更多的广告. 请先终止进行中的广告.");
						} else {
							PopupMsgFunc ("市场雇员不足, 无法登出广告.");
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Applies an ad to a book. It marks the book advertised and computes a boost from the
	/// publisher's mania, a genre match and the book's totalIndex. Then it rolls the index gain for
	/// the chosen scale, scales it and divides it by sales stage, adds it to adsIndex and charges
	/// the cost.
	/// </summary>
	public void MakeAds(Book b, int selAds, int adType, int adCost) { //광고추가, 경영 , advertising Window 
		//광고지수의 증대는 광고의 종류에 따라 다를 수 있다.  
		//광고지수는 각 신문, 잡지, 방송매체별로 각 책의 홍보 진행 정도를 나타낸다. 
		//단계별로 광고의 효과가 있고, 그 효과의 크기에 비례하여 판매가 증가된다. 

		b.advertised = true;
		b.adsNums += 1;
		float cadsBoost;
		bool genreMatch = CheckGenre(b, selAds);
		// Mania feeds two terms. mff is a boost percentage capped at 100; maniaStroke is half of
		// mff, capped at 60, and is added to the bonus chance. maniaStroke is taken before mff is
		// capped. Mania 500 gives mff 50 and a 25-point bonus to the chance.
		float mff = pub.mania/10f;
		int maniaStroke = (int)(mff / 2f);
		if (maniaStroke > 60) {
			maniaStroke = 60;
		}

		if (mff > 100f) {
			mff = 100f;
		}

		int randN = UnityEngine.Random.Range(0, 100);

		// A channel that matches the genre adds 30 points. With mff 50, a match and totalIndex
		// 400, the boost is 50 + 30 + 40 = 120, meaning 120%.
		if(genreMatch) {
			cadsBoost = mff + 30f + b.totalIndex/10;
		} else {
			cadsBoost = mff + b.totalIndex/10;
		}

		// Random.Range(0, 100) returns 0 to 99, so the chance in percent is adsBonusBoostProb +
		// maniaStroke. A hit multiplies the boost by 1.5, so 120 becomes 180.
		if(randN < GameManager.Instance().adsBonusBoostProb + maniaStroke) {
			cadsBoost *= 1.5f;
			if (GameManager.Instance().lang == Language.Korean) {
				PopupMsgFunc ("일정 확률로 인해 광고의 효과가 50% 증가했습니다!");
			} else if (GameManager.Instance().lang == Language.English) {
				PopupMsgFunc ("Ad's effect increased by 50% from some probability!");
			} else {
				PopupMsgFunc ("广告效果因某种几率增加了50%!");
			}
			SoundManager.Instance().Play(SoundManager.Instance().powerupEffect, false);
			Debug.Log("ads boost doubled!");
		}

		//증가의 종류를 선택할 수 있게 한다. 
		switch(adType) {
		case 0:
			// The integer Random.Range excludes its upper bound, so a 200,000-won channel rolls 8
			// to 12. The large scale truncates its bounds to ints first, 28 and 45, so it rolls 28
			// to 44.
			increaseAds = UnityEngine.Random.Range (adsCost [selAds] / 25000, adsCost [selAds] / 15000);
			b.adsDay = 20;
			cost = adsCost [selAds];
			break;
		case 1:
			increaseAds = UnityEngine.Random.Range (adsCost [selAds] / 25000, adsCost [selAds] / 15000);
			b.adsDay = 45;
			cost = adsCost [selAds]*2;
			break;
		case 2:
			increaseAds = UnityEngine.Random.Range ((int)(adsCost [selAds] / 25000 * 3.5), (int)(adsCost [selAds] / 15000 * 3.5));
			b.adsDay = 20;
			cost = adsCost [selAds]*3;
			break;
		}

		// The gain grows by the boost percentage: a roll of 10 with a boost of 180 gives 10 * 2.8
		// = 28. Books at sales stage 2 or 3 divide it by GameManager's divisors before it is
		// added.
		b.increaseAmt = increaseAds * (1f + cadsBoost / 100f);
		if(b.salesStage == 2) {
			Debug.Log(b.Name+"'s sales stage is 2 and before b.increaseAmt is " + b.increaseAmt);
			b.increaseAmt /= GameManager.Instance().stage2AdsDevide;
			Debug.Log(b.Name+"'s sales stage is 2 and after b.increaseAmt is " + b.increaseAmt);
		}
		if(b.salesStage == 3) {
			b.increaseAmt /= GameManager.Instance().stage3AdsDevide;
		}
		b.adsIndex += b.increaseAmt;

		Debug.Log("origin ads is " + b.adsIndex + " , maniaAds is " + mff);
		Debug.Log("increaseAmt is " + b.increaseAmt + " , increaseAds is " + increaseAds + " , adsBoost is " + cadsBoost + " , adsindex is " + b.adsIndex);
		// costReduction is a percentage taken off with integer arithmetic, so 10 turns 400,000
		// into 360,000. The cost is then taken from cash and added to adsCostTotal.
		if (pub.costReduction != 0) {
			cost -= (cost * pub.costReduction / 100);
			MsgWindow.SystemMsg(gmstr[26], msgType.events);
		}

		pub.cash -= cost;
		pub.adsCostTotal += cost;

		if(GameManager.Instance().lang == Language.Korean) {
			MsgWindow.SystemMsg (b.Name + " 의 광고를 시작합니다. 광고비용으로 " + GameManager.Instance().ReturnSimpleStr (cost) + "원을 지출했습니다.", msgType.events);
		} else if(GameManager.Instance().lang == Language.English) {
			MsgWindow.SystemMsg (b.Name + "'s ad started. For ad's cost, " + GameManager.Instance().ReturnSimpleStr (cost) + "won is paid out.", msgType.events);
		} else {
			MsgWindow.SystemMsg (b.Name + " 广告开始, 要支付" + GameManager.Instance().ReturnSimpleStr (cost) + "元费用.", msgType.events);
		}
	}

	/// <summary>
	/// Returns true when the channel index is the one listed for the book's genre, in adsCost's
	/// order. The channels are: 0 history and living; 1 travel and computer; 2 economic, poetry and
	/// magazine; 3 novel and study; 4 self-education, art and foreign; 5 child and health; 6
	/// cartoon and textbook; 7 the four science and tech genres; 8 sports and cook. Any other genre
	/// returns false.
	/// </summary>
	public bool CheckGenre (Book b, int selAds) {
		if (b.genre == BookGenre.history || b.genre == BookGenre.living) {
			if (selAds == 0)
				return true;
			else
				return false;
		} else if (b.genre == BookGenre.travel || b.genre == BookGenre.computer) {
			if (selAds == 1)
				return true;
			else
				return false;
		} else if (b.genre == BookGenre.economic || b.genre == BookGenre.poetry || b.genre == BookGenre.magazine) {
			if (selAds == 2)
				return true;
			else
				return false;
		} else if (b.genre == BookGenre.novel || b.genre == BookGenre.study) {
			if (selAds == 3)
				return true;
			else
				return false;
		} else if (b.genre == BookGenre.selfEdu || b.genre == BookGenre.art || b.genre == BookGenre.foreign) {
			if (selAds == 4)
				return true;
			else
				return false;
		} else if (b.genre == BookGenre.child || b.genre == BookGenre.health) {
			if (selAds == 5)
				return true;
			else
				return false;
		} else if (b.genre == BookGenre.cartoon || b.genre == BookGenre.textBook) {
			if (selAds == 6)
				return true;
			else
				return false;
		} else if (b.genre == BookGenre.culturalS || b.genre == BookGenre.socialS || b.genre == BookGenre.naturalS || b.genre == BookGenre.tech) {
			if (selAds == 7)
				return true;
			else
				return false;
		} else if (b.genre == BookGenre.sports || b.genre == BookGenre.cook) {
			if (selAds == 8)
				return true;
			else
				return false;
		}
		return false;
	}

	/// <summary>
	/// Fills bookPanel2's text fields from bm.availableBooks[chosenOwnBook]. The summary is shown
	/// only in Korean and is cleared for the other languages.
	/// </summary>
	public void SetBookInfo () { //선택한 Book의 정보 표시
		Book b = bm.availableBooks [chosenOwnBook];
		bname.Text = b.Name;
		bcoverImg.image = b.coverImage;
		bcoverImg.size = new Vector2(24, 30);
		blevel.Text = b.bookLevel.ToString();
		bfee.Text = GameManager.Instance().ReturnSimpleStr(b.contractFee);
		bauthor.Text = b.authorStr;
		btranslator.Text = b.translator;
		bgenre.Text = b.genreStr;
		bpagenum.Text = b.pageNum.ToString();
		breqfame.Text = b.requiredFame.ToString();
		if(GameManager.Instance().lang == Language.Korean) {
			bforeign.Text = b.foreignBook == true ? "예" : "아니오";
		} else if(GameManager.Instance().lang == Language.English) {
			bforeign.Text = b.foreignBook == true ? "Yes" : "No";
		} else {
			bforeign.Text = b.foreignBook == true ? "是" : "否";
		}
		bcontent.Text = b.contentIndex.ToString();
		if(GameManager.Instance().lang == Language.Korean) {
			bsummary.Text = b.summary;
		} else {
			bsummary.Text = string.Empty;
		}
	}

	public void bmPrevBtn () { //도서정보 이전버튼
		SoundManager.Instance().Play(SoundManager.Instance().simpleBtnEffect, false);
		// The panel sitting at local x 0 is the one on screen. From the list, Prev closes the
		// EZGUI window, unpauses and rewinds the wizard; from the details, it rebuilds the list
		// and slides it back in.
		if(bookPanel1.gameObject.transform.localPosition.x == 0f) {
			ezbmWin.SetActive(false);
			pauseTime = false;
			makeStep = 1;
		}

		if(bookPanel2.gameObject.transform.localPosition.x == 0f) {
			SetEzguiBM();
		}
	}
	
	/// <summary>
	/// From the details of an uncontracted book, Next hands over to the IMGUI make window with
	/// bookType 3, skipping the list and details steps. It starts at translation step 4 for foreign
	/// books and at supervision step 5 otherwise. From the list, Next slides in the details of the
	/// selected book.
	/// </summary>
	public void bmNextBtn () { //도서정보 다음버튼 및 책 만들기 버튼
		SoundManager.Instance().Play(SoundManager.Instance().simpleBtnEffect, false);
		if (bookPanel2.gameObject.transform.localPosition.x == 0f && !bm.availableBooks [chosenOwnBook].contracted) {
			bookPanel1.StartTransition(UIPanelManager.SHOW_MODE.DismissForward);
			bookPanel2.StartTransition(UIPanelManager.SHOW_MODE.DismissForward);
			ezbmWin.SetActive(false);
			openMakeWin = true;
			bookType = 3;
			if(bm.availableBooks[chosenOwnBook].foreignBook)
				makeStep = 4;
			else
				makeStep = 5;
		}
		if(bookPanel1.gameObject.transform.localPosition.x == 0f) {
			bookPanel1.StartTransition(UIPanelManager.SHOW_MODE.DismissForward);
			bookPanel2.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
			SetBookInfo();
		}
	}

	public void SelectedBook() {
		// Each list item's Data holds the book's index in bm.availableBooks, set in SetEzguiBM.
		chosenOwnBook = (int)booklist.SelectedItem.Data;
		Debug.Log("selected item's name is " + bm.availableBooks[(int)booklist.SelectedItem.Data].Name);
	}

	/// <summary>
	/// Opens the EZGUI list: pauses time, shows the window with the list panel in front, and
	/// rebuilds one item per available book in list order. It reads bm.availableBooks as it stands,
	/// so MakeWin step 1 refreshes that list with SetBookMakeList before calling. Clipping is off
	/// while items are created and on again afterwards.
	/// </summary>
	public void SetEzguiBM() { //리스트 띄움
		pauseTime = true;
		ezbmWin.SetActive(true);
		bookPanel2.StartTransition(UIPanelManager.SHOW_MODE.DismissForward);
		bookPanel1.gameObject.SetActive(true);
		bookPanel1.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
		Debug.Log("SetEzguiBM called");
		booklist.ClearList(true);
		booklist.clipContents = false;
		for (int i = 0; i < bm.availableBooks.Count; i++) 
		{
			UIListItem item = booklist.CreateItem(bookPrefab) as UIListItem;
			item.Data = i;
			item.gameObject.GetComponent<BookPrefabScript>().booklist = booklist;
			SpriteText[] texts = item.gameObject.GetComponentsInChildren<SpriteText>();
			foreach (SpriteText text in texts) {
				// Text fields are matched by the child GameObject's name; children with other
				// names keep what the prefab set.
				switch(text.gameObject.name) {
				case "BookName":
					text.Text = bm.availableBooks[i].Name;
					break;
				case "BookLevel":
					text.Text = "等级 : " + bm.availableBooks[i].bookLevel.ToString();
					break;
				case "BookContractFee":
					text.Text = "版权 : " + GameManager.Instance().ReturnSimpleStr(bm.availableBooks[i].contractFee);
					break;
				}
			}
		}
		booklist.clipContents = true;
	}
	
	/// <summary>
	/// Make wizard. Each frame it draws only the block matching makeStep and bookType, recomputes
	/// totalDay and totalCost from the step fields, then draws the confirm buttons or the Prev/Next
	/// row. In the combined conditions &amp;&amp; binds tighter than ||, so each pair names one
	/// step of one book type.
	/// </summary>
	void MakeWin (int windowID) {
		if (makeStep == 1) {
			GUI.Label(new Rect(popWinRect2.width/2 - 50, popWinRect2.height * 0.05f, 200, 50), gmstr[16]);
			// New contract: refreshes availableBooks, then either hands over to the EZGUI list or
			// goes to the IMGUI list step with bookType 3.
			if(GUI.Button(new Rect(popWinRect2.width * 0.2f, popWinRect2.height * 0.2f, popWinRect2.width*0.6f, popWinRect2.height*0.25f), gmstr[28]))
			{	
				SetBookMakeList();
				if(GameManager.Instance().ezguiBookMake) {
					openMakeWin = false;
					SetEzguiBM();
				} else {
					makeStep = 2;
					bookType = 3;
				}
			}
			// Reprint: goes to the reprint list with bookType 2 and resets both list pages.
			if(GUI.Button(new Rect(popWinRect2.width * 0.2f, popWinRect2.height * 0.55f, popWinRect2.width*0.6f, popWinRect2.height*0.25f), gmstr[29])) {

				makeStep = 2;
				bookType = 2;
				pageNum = 1;
				pageNum3 = 1;
			}

		}

		// Contract list: each book is its own button, and pressing one picks it and moves straight
		// on to the details step. The Next button is hidden on this step.
		if (makeStep == 2 && bookType == 3) { //3-1. 책 계약
			GUI.Label(new Rect(popWinRect2.width * 0.45f, popWinRect2.height * 0.04f, 200, 50), gmstr[12]);
			GUI.Label(new Rect(popWinRect2.width*0.15f, popWinRect2.height*0.07f, popWinRect2.width*0.7f, 100f), gmstr[30]);

			if (bm.availableBooks.Count < 8 + (pageNum - 1) * 8) {

				for (int i = 0 + (pageNum - 1) * 8; i < bm.availableBooks.Count; i++) {
					if(GameManager.Instance().lang == Language.Korean) {
						selOwnStr [i - ((pageNum-1)*8)] = bm.availableBooks [i].Name + "\n<color=#FF3333>레벨 : " + bm.availableBooks [i].bookLevel + "</color>\n<color=#2814FC>계약금 : " + 
							GameManager.Instance().ReturnSimpleStr(bm.availableBooks [i].contractFee) + "</color>";
					} else if(GameManager.Instance().lang == Language.English) {
						selOwnStr [i - ((pageNum-1)*8)] = bm.availableBooks [i].Name + "\n<color=#FF3333>Level : " + bm.availableBooks [i].bookLevel + "</color>\n<color=#2814FC>Advance : " + 
							GameManager.Instance().ReturnSimpleStr(bm.availableBooks [i].contractFee) + "</color>";
					} else {
						selOwnStr [i - ((pageNum-1)*8)] = bm.availableBooks [i].Name + "\n<color=#FF3333>等级 : " + bm.availableBooks [i].bookLevel + "</color>\n<color=#2814FC>版权 : " + 
							GameManager.Instance().ReturnSimpleStr(bm.availableBooks [i].contractFee) + "</color>";
					}
					// Even local slots go in the left column. Odd slots go in the right column, at
					// the row of the slot before, so slots 2 and 3 share a row. Rows are offset by
					// slot * height / 15, which puts them 2/15 of the window height apart.
					if (((i - ((pageNum - 1) * 8)) % 2) == 0) {
						if (GUI.Button (new Rect (popWinRect2.width * 0.05f, popWinRect2.height * 0.15f + ((i - ((pageNum - 1) * 8)) * popWinRect2.height * 0.1f / 1.5f), popWinRect2.width * 0.4f, popWinRect2.height * 0.1f), 
						                selOwnStr [i - ((pageNum - 1) * 8)])) {
							if (bm.availableBooks [i] == null) {
								Debug.Log ("null");
							} else {
								chosenOwnBook = i;
								makeStep += 1;
								Debug.Log ("chosen book is " + bm.availableBooks [chosenOwnBook].Name);
							}
						}
					} else {
						if (GUI.Button (new Rect (popWinRect2.width * 0.55f, popWinRect2.height * 0.15f + ((i - 1 - ((pageNum - 1) * 8)) * popWinRect2.height * 0.1f / 1.5f), popWinRect2.width * 0.4f, popWinRect2.height * 0.1f), 
						                selOwnStr [i - ((pageNum - 1) * 8)])) {
							if (bm.availableBooks [i] == null) {
								Debug.Log ("null");
							} else {
								chosenOwnBook = i;
								makeStep += 1;
								Debug.Log ("chosen book is " + bm.availableBooks [chosenOwnBook].Name);
							}
						}
					}
					if(i == bm.availableBooks.Count - 1) {
						lastSlot = i - ((pageNum-1)*8);
					}
				}

				for(int i = lastSlot + 1; i<8; i++) {
					selOwnStr[i] = string.Empty;
				}
			} else {
				// Full page of eight, drawn the same way; a list of exactly 8 * page books lands
				// here.
				for(int i = 0 + (pageNum-1)*8; i<8 + (pageNum-1)*8; i++) {
					if(GameManager.Instance().lang == Language.Korean) {
						selOwnStr [i - ((pageNum-1)*8)] = bm.availableBooks [i].Name + "\n<color=#FF3333>레벨 : " + bm.availableBooks [i].bookLevel + "</color>\n<color=#2814FC>계약금 : " + 
							GameManager.Instance().ReturnSimpleStr(bm.availableBooks [i].contractFee) + "</color>";
					} else if(GameManager.Instance().lang == Language.English) {
						selOwnStr [i - ((pageNum-1)*8)] = bm.availableBooks [i].Name + "\n<color=#FF3333>Level : " + bm.availableBooks [i].bookLevel + "</color>\n<color=#2814FC>Advance : " + 
							GameManager.Instance().ReturnSimpleStr(bm.availableBooks [i].contractFee) + "</color>";
					} else {
						selOwnStr [i - ((pageNum-1)*8)] = bm.availableBooks [i].Name + "\n<color=#FF3333>等级 : " + bm.availableBooks [i].bookLevel + "</color>\n<color=#2814FC>版权 : " + 
							GameManager.Instance().ReturnSimpleStr(bm.availableBooks [i].contractFee) + "</color>";
					}
					if (((i - ((pageNum - 1) * 8)) % 2) == 0) {
						if (GUI.Button (new Rect (popWinRect2.width * 0.05f, popWinRect2.height * 0.15f + ((i - ((pageNum - 1) * 8)) * popWinRect2.height * 0.1f / 1.5f), popWinRect2.width * 0.4f, popWinRect2.height * 0.1f), 
						                selOwnStr [i - ((pageNum - 1) * 8)])) {
							if (bm.availableBooks [i] == null) {
								Debug.Log ("null");
							} else {
								chosenOwnBook = i;
								makeStep += 1;
								Debug.Log ("chosen book is " + bm.availableBooks [chosenOwnBook].Name);
							}
						}
					} else {
						if (GUI.Button (new Rect (popWinRect2.width * 0.55f, popWinRect2.height * 0.15f + ((i - 1 - ((pageNum - 1) * 8)) * popWinRect2.height * 0.1f / 1.5f), popWinRect2.width * 0.4f, popWinRect2.height * 0.1f), 
						                selOwnStr [i - ((pageNum - 1) * 8)])) {
							if (bm.availableBooks [i] == null) {
								Debug.Log ("null");
							} else {
								chosenOwnBook = i;
								makeStep += 1;
								Debug.Log ("chosen book is " + bm.availableBooks [chosenOwnBook].Name);
							}
						}
					}
				}
			}
			if (GUI.Button (new Rect (popWinRect2.width * 0.2f, popWinRect2.height * 0.75f, Screen.width * 0.17f, Screen.width * 0.1f), gmstr[6])) {
				SoundManager.Instance ().Play (SoundManager.Instance ().simpleBtnEffect, false);
				if (pageNum > 1)
					pageNum -= 1;
			}
		
			if (GUI.Button (new Rect (popWinRect2.width * 0.6f, popWinRect2.height * 0.75f, Screen.width * 0.17f, Screen.width * 0.1f), gmstr[7])) {
				SoundManager.Instance ().Play (SoundManager.Instance ().simpleBtnEffect, false);
				// Next only moves while more books remain. With 16 books the page stops at 2, and
				// with 8 or fewer books the page never moves.
				if (pageNum < bm.availableBooks.Count / 8f && bm.availableBooks.Count > 8)
					pageNum += 1;
			}
		}

		// Details of the chosen book, shown before committing. Next moves to translation step 4
		// for a foreign book and straight to supervision step 5 otherwise. The English and Chinese
		// views omit the summary.
		if (makeStep == 3 && bookType == 3) { 
			if(GameManager.Instance().lang == Language.Korean) {
				GUI.Label(new Rect(popWinRect2.width * 0.15f, popWinRect2.height * 0.05f, popWinRect2.width*0.7f, 100f), "이 도서의 판권을 계약하고 제작하시겠습니까?");
				GUILayout.BeginArea(new Rect(popWinRect2.width * 0.05f, popWinRect2.height * 0.1f, popWinRect2.width * 0.25f, popWinRect2.height*0.8f));
				GUILayout.BeginVertical ();
				GUILayout.Label ("<b><color=#BB00FF><항목></color></b>");
				GUILayout.Space (10);
				GUILayout.Label ("<color=#14A1FF>표지이미지</color>");
				GUILayout.Space (popWinRect2.height * imgSpaceAdj);
				GUILayout.Label ("<color=#14A1FF>이름</color>");
				GUILayout.Label ("<color=#14A1FF>장르</color>");
				GUILayout.Label ("<color=#14A1FF>레벨</color>");
				GUILayout.Label ("<color=#14A1FF>출판사 명성요구치</color>");
				GUILayout.Label ("<color=#14A1FF>저자</color>");
				GUILayout.Label ("<color=#14A1FF>번역자</color>");
				GUILayout.Label ("<color=#14A1FF>페이지수</color>");
				GUILayout.Label ("<color=#14A1FF>선인세(계약금)</color>");
				GUILayout.Label ("<color=#14A1FF>외국도서 여부</color>");
				GUILayout.Label ("<color=#14A1FF>내용의 퀄리티</color>");
				GUILayout.Label ("<color=#14A1FF>요약내용</color>");
				GUILayout.EndVertical ();
				GUILayout.EndArea ();
				GUILayout.BeginArea (new Rect (popWinRect2.width * 0.35f, popWinRect2.height * 0.1f, popWinRect2.width * 0.6f, popWinRect2.height * 0.8f));
				GUILayout.BeginVertical ();
				GUILayout.Label (string.Empty);
				GUILayout.Space (10);
				GUILayout.Label (bm.availableBooks [chosenOwnBook].coverImage, GUILayout.Width (popWinRect2.width * 0.55f), GUILayout.Height (popWinRect2.height * 0.35f));
				GUILayout.Label ("<color=#000000>" + bm.availableBooks [chosenOwnBook].Name + "</color>");
				GUILayout.Label ("<color=#000000>" + bm.availableBooks [chosenOwnBook].genreStr + "</color>");
				GUILayout.Label ("<color=#000000>" + bm.availableBooks [chosenOwnBook].bookLevel.ToString () + "</color>");
				GUILayout.Label ("<color=#000000>" + bm.availableBooks [chosenOwnBook].requiredFame.ToString () + "</color>");
				GUILayout.Label ("<color=#000000>" + bm.availableBooks [chosenOwnBook].authorStr + "</color>");
				GUILayout.Label ("<color=#000000>" + bm.availableBooks [chosenOwnBook].translator + "</color>");
				GUILayout.Label ("<color=#000000>" + bm.availableBooks [chosenOwnBook].pageNum.ToString () + "</color>");
				GUILayout.Label ("<color=#000000>" + GameManager.Instance ().ReturnSimpleStr (bm.availableBooks [chosenOwnBook].contractFee) + "원</color>");
				GUILayout.Label ("<color=#000000>" + (bm.availableBooks [chosenOwnBook].foreignBook == true ? "예" : "아니오") + "</color>");
				GUILayout.Label ("<color=#000000>" + bm.availableBooks [chosenOwnBook].contentIndex + "</color>");
				GUILayout.Label ("<color=#000000>" + bm.availableBooks [chosenOwnBook].summary + "</color>");

				GUILayout.EndVertical ();
				GUILayout.EndArea ();
			} else if(GameManager.Instance().lang == Language.English) {
				GUI.Label(new Rect(popWinRect2.width * 0.15f, popWinRect2.height * 0.05f, popWinRect2.width*0.7f, 100f), "Do you want to contract this book and start produce?");
				GUILayout.BeginArea(new Rect(popWinRect2.width * 0.05f, popWinRect2.height * 0.1f, popWinRect2.width * 0.25f, popWinRect2.height*0.8f));
				GUILayout.BeginVertical ();
				GUILayout.Label ("<b><color=#BB00FF>< Item ></color></b>");
				GUILayout.Space (10);
				GUILayout.Label ("<color=#14A1FF>Cover Image</color>");
				GUILayout.Space (popWinRect2.height * imgSpaceAdj);
				GUILayout.Label ("<color=#14A1FF>Name</color>");
				GUILayout.Label ("<color=#14A1FF>Genre</color>");
				GUILayout.Label ("<color=#14A1FF>Level</color>");
				GUILayout.Label ("<color=#14A1FF>Required Fame</color>");
				GUILayout.Label ("<color=#14A1FF>Author</color>");
				GUILayout.Label ("<color=#14A1FF>Translator</color>");
				GUILayout.Label ("<color=#14A1FF>Pages</color>");
				GUILayout.Label ("<color=#14A1FF>Advance(Royalty)</color>");
				GUILayout.Label ("<color=#14A1FF>Foreign Book</color>");
				GUILayout.Label ("<color=#14A1FF>Content's quality</color>");
				GUILayout.EndVertical ();
				GUILayout.EndArea ();
				GUILayout.BeginArea (new Rect (popWinRect2.width * 0.35f, popWinRect2.height * 0.1f, popWinRect2.width * 0.6f, popWinRect2.height * 0.8f));
				GUILayout.BeginVertical ();
				GUILayout.Label (string.Empty);
				GUILayout.Space (10);
				GUILayout.Label (bm.availableBooks [chosenOwnBook].coverImage, GUILayout.Width (popWinRect2.width * 0.55f), GUILayout.Height (popWinRect2.height * 0.35f));
				GUILayout.Label ("<color=#000000>" + bm.availableBooks [chosenOwnBook].Name + "</color>");
				GUILayout.Label ("<color=#000000>" + bm.availableBooks [chosenOwnBook].genreStr + "</color>");
				GUILayout.Label ("<color=#000000>" + bm.availableBooks [chosenOwnBook].bookLevel.ToString () + "</color>");
				GUILayout.Label ("<color=#000000>" + bm.availableBooks [chosenOwnBook].requiredFame.ToString () + "</color>");
				GUILayout.Label ("<color=#000000>" + bm.availableBooks [chosenOwnBook].authorStrEng + "</color>");
				GUILayout.Label ("<color=#000000>" + bm.availableBooks [chosenOwnBook].translatorEng + "</color>");
				GUILayout.Label ("<color=#000000>" + bm.availableBooks [chosenOwnBook].pageNum.ToString () + "</color>");
				GUILayout.Label ("<color=#000000>" + GameManager.Instance ().ReturnSimpleStr (bm.availableBooks [chosenOwnBook].contractFee) + " won</color>");
				GUILayout.Label ("<color=#000000>" + (bm.availableBooks [chosenOwnBook].foreignBook == true ? "Yes" : "No") + "</color>");
				GUILayout.Label ("<color=#000000>" + bm.availableBooks [chosenOwnBook].contentIndex + "</color>");
				
				GUILayout.EndVertical ();
				GUILayout.EndArea ();
			} else {
				GUI.Label(new Rect(popWinRect2.width * 0.15f, popWinRect2.height * 0.05f, popWinRect2.width*0.7f, 100f), "想要签订这本书并发行吗？");
				GUILayout.BeginArea(new Rect(popWinRect2.width * 0.05f, popWinRect2.height * 0.1f, popWinRect2.width * 0.25f, popWinRect2.height*0.8f));
				GUILayout.BeginVertical ();
				GUILayout.Label ("<b><color=#BB00FF>< Item ></color></b>");
				GUILayout.Space (10);
				GUILayout.Label ("<color=#14A1FF>封面图片</color>");
				GUILayout.Space (popWinRect2.height * imgSpaceAdj);
				GUILayout.Label ("<color=#14A1FF>名称</color>");
				GUILayout.Label ("<color=#14A1FF>类型</color>");
				GUILayout.Label ("<color=#14A1FF>等级</color>");
				GUILayout.Label ("<color=#14A1FF>知名度要求</color>");
				GUILayout.Label ("<color=#14A1FF>作者</color>");
				GUILayout.Label ("<color=#14A1FF>翻译者</color>");
				GUILayout.Label ("<color=#14A1FF>页数</color>");
				GUILayout.Label ("<color=#14A1FF>版权</color>");
				GUILayout.Label ("<color=#14A1FF>国外书</color>");
				GUILayout.Label ("<color=#14A1FF>内容质量</color>");
				GUILayout.EndVertical ();
				GUILayout.EndArea ();
				GUILayout.BeginArea (new Rect (popWinRect2.width * 0.35f, popWinRect2.height * 0.1f, popWinRect2.width * 0.6f, popWinRect2.height * 0.8f));
				GUILayout.BeginVertical ();
				GUILayout.Label (string.Empty);
				GUILayout.Space (10);
				GUILayout.Label (bm.availableBooks [chosenOwnBook].coverImage, GUILayout.Width (popWinRect2.width * 0.55f), GUILayout.Height (popWinRect2.height * 0.35f));
				GUILayout.Label ("<color=#000000>" + bm.availableBooks [chosenOwnBook].Name + "</color>");
				GUILayout.Label ("<color=#000000>" + bm.availableBooks [chosenOwnBook].genreStr + "</color>");
				GUILayout.Label ("<color=#000000>" + bm.availableBooks [chosenOwnBook].bookLevel.ToString () + "</color>");
				GUILayout.Label ("<color=#000000>" + bm.availableBooks [chosenOwnBook].requiredFame.ToString () + "</color>");
				GUILayout.Label ("<color=#000000>" + bm.availableBooks [chosenOwnBook].authorStrEng + "</color>");
				GUILayout.Label ("<color=#000000>" + bm.availableBooks [chosenOwnBook].translatorEng + "</color>");
				GUILayout.Label ("<color=#000000>" + bm.availableBooks [chosenOwnBook].pageNum.ToString () + "</color>");
				GUILayout.Label ("<color=#000000>" + GameManager.Instance ().ReturnSimpleStr (bm.availableBooks [chosenOwnBook].contractFee) + " won</color>");
				GUILayout.Label ("<color=#000000>" + (bm.availableBooks [chosenOwnBook].foreignBook == true ? "是" : "否") + "</color>");
				GUILayout.Label ("<color=#000000>" + bm.availableBooks [chosenOwnBook].contentIndex + "</color>");
				
				GUILayout.EndVertical ();
				GUILayout.EndArea ();
			}
		}

		// Author view for bookType 0: two authors per page at indices page * 2 - 2 and page * 2 -
		// 1. Each is drawn only when its Name is not empty, and the book at nextBookNum is shown
		// when the author has a book list.
		if (makeStep == 2 && bookType == 0) {

			GUILayout.BeginArea(new Rect(30, 40, Screen.width * 0.2f, Screen.height*0.5f));
			GUILayout.BeginVertical ();
			GUILayout.Label ("<b><color=#BB00FF><항목></color></b>");
			GUILayout.Space (10);
			GUILayout.Label ("<color=#14A1FF>이름</color>");
			GUILayout.Label ("<color=#14A1FF>장르</color>");
			GUILayout.Label ("<color=#14A1FF>명성</color>");
			GUILayout.Label ("<color=#14A1FF>매니아수</color>");
			GUILayout.Label ("<color=#14A1FF>선인세(계약금)</color>");
			GUILayout.Label ("<color=#14A1FF>도서판매량</color>");
			GUILayout.Label ("<color=#14A1FF>집필중여부</color>");
			GUILayout.Label ("<color=#14A1FF>평균집필기간</color>");
			GUILayout.Label ("<color=#14A1FF>집필예정작</color>");
			GUILayout.Space (10);
			GUILayout.Label ("<집필예정작 정보>");
			GUILayout.Label ("<color=#14A1FF>장르</color>");
			GUILayout.Label ("<color=#14A1FF>원고의 퀄리티</color>");
			GUILayout.Label ("<color=#14A1FF>광고지수</color>");
			GUILayout.EndVertical ();
			GUILayout.EndArea ();

			if(bm.aut[pageNum * 2 - 2].Name != string.Empty) {
				GUILayout.BeginArea (new Rect(Screen.width * 0.3f, 40, Screen.width * 0.3f, Screen.height*0.5f));
				GUILayout.BeginVertical ();
				int loc = bm.aut[pageNum*2-2].nextBookNum;
				GUILayout.Label (string.Empty);
				GUILayout.Space (10);
				GUILayout.Label (bm.aut[pageNum * 2 - 2].Name);
				GUILayout.Label (bm.aut[pageNum * 2 - 2].genreStr);
				GUILayout.Label (bm.aut[pageNum * 2 - 2].Fame.ToString());
				GUILayout.Label (bm.aut[pageNum * 2 - 2].mania.ToString());
				GUILayout.Label (bm.aut[pageNum * 2 - 2].contractFee.ToString());
				GUILayout.Label (bm.aut[pageNum * 2 - 2].bookSales.ToString());
				if(bm.aut[pageNum*2-2].nowWriting == true) {
					GUILayout.Label ("예");
				} else {
					GUILayout.Label ("아니오");
				}
				GUILayout.Label (bm.aut[pageNum * 2 - 2].writingTerm.ToString());
				if(bm.aut[pageNum*2-2].bookList.Count != 0) { //집필예정인 책의 존재여부
					GUILayout.Label (bm.aut[pageNum*2-2].bookList[loc].Name);
					GUILayout.Space (10);
					GUILayout.Label (string.Empty);
					GUILayout.Label (bm.aut[pageNum*2-2].bookList[loc].genreStr.ToString());
					GUILayout.Label (bm.aut[pageNum*2-2].bookList[loc].contentIndex.ToString());
					GUILayout.Label (bm.aut[pageNum*2-2].bookList[loc].adsIndex.ToString());
				}
				GUILayout.EndVertical ();
				GUILayout.EndArea ();
			}

			if (bm.aut [pageNum * 2 - 1].Name != string.Empty) {
				GUILayout.BeginArea (new Rect (Screen.width * 0.5f, 40, Screen.width * 0.3f, Screen.height * 0.5f));
				GUILayout.BeginVertical ();
				int loc = bm.aut [pageNum * 2 - 1].nextBookNum;
				GUILayout.Label (string.Empty);
				GUILayout.Space (10);
				GUILayout.Label (bm.aut [pageNum * 2 - 1].Name);
				GUILayout.Label (bm.aut [pageNum * 2 - 1].genreStr);
				GUILayout.Label (bm.aut [pageNum * 2 - 1].Fame.ToString ());
				GUILayout.Label (bm.aut [pageNum * 2 - 1].mania.ToString ());
				GUILayout.Label (bm.aut [pageNum * 2 - 1].contractFee.ToString ());
				GUILayout.Label (bm.aut [pageNum * 2 - 1].bookSales.ToString ());
				if (bm.aut [pageNum * 2 - 1].nowWriting == true) {
					GUILayout.Label ("예");
				} else {
					GUILayout.Label ("아니오");
				}
				GUILayout.Label (bm.aut [pageNum * 2 - 1].writingTerm.ToString ());
				if (bm.aut [pageNum * 2 - 1].bookList.Count != 0) { //집필예정인 책의 존재여부
					GUILayout.Label (bm.aut [pageNum * 2 - 1].bookList [loc].Name);
					GUILayout.Space (10);
					GUILayout.Label (string.Empty);
					GUILayout.Label (bm.aut [pageNum * 2 - 1].bookList [loc].genreStr.ToString ());
					GUILayout.Label (bm.aut [pageNum * 2 - 1].bookList [loc].contentIndex.ToString ());
					GUILayout.Label (bm.aut [pageNum * 2 - 1].bookList [loc].adsIndex.ToString ());
				}
				GUILayout.EndVertical ();
				GUILayout.EndArea ();
			}
			
			selectedAuthor = GUI.SelectionGrid(new Rect(popWinRect2.width/2 - 100f, popWinRect2.height * 0.7f, 280, 50), selectedAuthor, selAutStr, 2);
			if (GUI.Button(new Rect(popWinRect2.width * 0.2f, popWinRect2.height * 0.8f, Screen.width * 0.17f, Screen.width * 0.1f), "이전저자"))
			{
				SoundManager.Instance().Play(SoundManager.Instance().simpleBtnEffect, false);
				if(pageNum > 1)
					pageNum -= 1;
			}
			
			if (GUI.Button(new Rect(popWinRect2.width * 0.6f, popWinRect2.height * 0.8f, Screen.width * 0.17f, Screen.width * 0.1f), "다음저자"))
			{
				SoundManager.Instance().Play(SoundManager.Instance().simpleBtnEffect, false);
				// Integer division sets the last page, so 6 authors allow pages 1 to 3.
				if(pageNum < bm.aut.Count/2)
					pageNum += 1;
			}
			// The left or right choice plus the page gives the author index; page 2, right gives
			// 3.
			chosenAuthor = (pageNum * 2) - 2 + selectedAuthor;
		}
		
		// Reprint list built from the publisher's own books, paged and blanked like the ads list.
		// chosenOwnBook follows the grid selection and the page.
		if(makeStep == 2 && bookType == 2){
			GUI.Label(new Rect(popWinRect2.width/2 - 40, 50, 200, 50), gmstr[12]);
			GUI.Label(new Rect(popWinRect2.width*0.15f, popWinRect2.height*0.1f, popWinRect2.width*0.7f, 100f), gmstr[31]);

			if(pub.bookList.Count < 8 + (pageNum3 - 1) * 8) {
				
				for(int i = 0 + (pageNum3 - 1)*8; i<pub.bookList.Count; i++) {
					selOwnStr [i - ((pageNum3-1)*8)] = pub.bookList[i].Name + "\n" + gmstr[11] + " : " + pub.bookList[i].publisherStock;
					if(i == pub.bookList.Count - 1) {
						lastReprintSlot = i - ((pageNum3-1)*8);
					}
				}
				for(int i = lastReprintSlot + 1; i<8; i++)
					selOwnStr[i] = string.Empty;
			} else {
				for(int i = 0 + (pageNum3-1)*8; i<8 + (pageNum3-1)*8; i++) {
					selOwnStr [i - ((pageNum3-1)*8)] = pub.bookList[i].Name + "\n" + gmstr[11] + " : " + pub.bookList[i].publisherStock;
				}
			}
			
			selOwnBook = GUI.SelectionGrid(new Rect(popWinRect2.width * 0.05f, popWinRect2.height * 0.2f, popWinRect2.width * 0.9f, popWinRect2.height * 0.5f), selOwnBook, selOwnStr, 2);
			if (GUI.Button(new Rect(popWinRect2.width * 0.2f, popWinRect2.height * 0.75f, Screen.width * 0.17f, Screen.width * 0.1f), gmstr[6]))
			{
				SoundManager.Instance().Play(SoundManager.Instance().simpleBtnEffect, false);
				if(pageNum3 > 1)
					pageNum3 -= 1;
			}
			
			if (GUI.Button(new Rect(popWinRect2.width * 0.6f, popWinRect2.height * 0.75f, Screen.width * 0.17f, Screen.width * 0.1f), gmstr[7]))
			{
				SoundManager.Instance().Play(SoundManager.Instance().simpleBtnEffect, false);
				if(pageNum3 < pub.bookList.Count/8f)
					pageNum3 += 1;
			}
			chosenOwnBook = (pageNum3 * 8) - 8 + selOwnBook;
		}

		// Translation choice for contracts. Only foreign books reach it, because domestic ones
		// skip from step 3 to 5. bookType 2 is excluded because its step 4 is the confirm step.
		if (makeStep == 4 && bookType != 2) { //4. 번역비용 산정 및 디자인선택. -> 책만들기로 재생산시 여기부터. 
			GUI.Label(new Rect(popWinRect2.width/2 - 20, 50, 200, 50), gmstr[17]);
			if(GameManager.Instance().lang == Language.Korean) {
				GUI.Label (new Rect (popWinRect2.width * 0.15f, popWinRect2.height * 0.1f, popWinRect2.width * 0.8f, popWinRect2.height * 0.1f), "번역가의 수준과 원고의 내용 퀄리티가 비례합니다.\n\n소요기간 : " + transDay.ToString () + "일");
				GUI.Label (new Rect (popWinRect2.width * 0.3f, popWinRect2.height * 0.75f, popWinRect2.width * 0.7f, 100f), "총 번역 비용 : " + (bm.availableBooks [chosenOwnBook].pageNum * transCosts [translation]).ToString () + "원");
				translation = GUI.SelectionGrid (new Rect (popWinRect2.width * 0.25f, popWinRect2.height * 0.2f, popWinRect2.width * 0.5f, popWinRect2.height * 0.5f), translation, transStr, 1);
			} else if(GameManager.Instance().lang == Language.Chinese){
				GUI.Label (new Rect (popWinRect2.width * 0.15f, popWinRect2.height * 0.1f, popWinRect2.width * 0.8f, popWinRect2.height * 0.1f), "内容质量与翻译家的等级成正比\n\n需要的天数 : " + transDay.ToString () + " 天");
				GUI.Label (new Rect (popWinRect2.width * 0.3f, popWinRect2.height * 0.75f, popWinRect2.width * 0.7f, 100f), "翻译总费用 : " + (bm.availableBooks [chosenOwnBook].pageNum * transCosts [translation]).ToString () + " 元");
				translation = GUI.SelectionGrid (new Rect (popWinRect2.width * 0.25f, popWinRect2.height * 0.2f, popWinRect2.width * 0.5f, popWinRect2.height * 0.5f), translation, transStrChi, 1);
			} else {
				GUI.Label (new Rect (popWinRect2.width * 0.15f, popWinRect2.height * 0.1f, popWinRect2.width * 0.8f, popWinRect2.height * 0.1f), "Book's content quality is proportional to translator's grade.\n\nRequired day : " + transDay.ToString () + " day");
				GUI.Label (new Rect (popWinRect2.width * 0.3f, popWinRect2.height * 0.75f, popWinRect2.width * 0.7f, 100f), "Total translation cost : " + (bm.availableBooks [chosenOwnBook].pageNum * transCosts [translation]).ToString () + " won");
				translation = GUI.SelectionGrid (new Rect (popWinRect2.width * 0.25f, popWinRect2.height * 0.2f, popWinRect2.width * 0.5f, popWinRect2.height * 0.5f), translation, transStrEng, 1);
			}
			// The translation cost is the page count times the per-page fee.
			transCost = bm.availableBooks [chosenOwnBook].pageNum * transCosts [translation];

		}

		// Supervision choice. The fee is flat and superDay stays 0, so supervision adds no days.
		if (makeStep == 5) { //감수비용
			GUI.Label(new Rect(popWinRect2.width/2 - 20, 50, 200, 50), gmstr[18]);
			GUI.Label(new Rect(popWinRect2.width*0.2f, popWinRect2.height*0.1f, popWinRect2.width * 0.8f, 50), gmstr[32]);
			if(GameManager.Instance().lang == Language.Korean) {
				supervising = GUI.SelectionGrid(new Rect(popWinRect2.width * 0.25f, popWinRect2.height * 0.2f, popWinRect2.width * 0.5f, popWinRect2.height * 0.5f), supervising, superStr, 1);
			} else if(GameManager.Instance().lang == Language.English) {
				supervising = GUI.SelectionGrid(new Rect(popWinRect2.width * 0.25f, popWinRect2.height * 0.2f, popWinRect2.width * 0.5f, popWinRect2.height * 0.5f), supervising, superStrEng, 1);
			} else {
				supervising = GUI.SelectionGrid(new Rect(popWinRect2.width * 0.25f, popWinRect2.height * 0.2f, popWinRect2.width * 0.5f, popWinRect2.height * 0.5f), supervising, superStrChi, 1);
			}
			superCost = supervisingCosts[supervising];
			superDay = 0;
		}	
		
		if(makeStep == 6) { //교정비용
			GUI.Label(new Rect(popWinRect2.width/2 - 20, 50, 200, 50), gmstr[19]);
			GUI.Label(new Rect(popWinRect2.width*0.2f, popWinRect2.height*0.1f, popWinRect2.width * 0.6f, 200), gmstr[33]);
			if(GameManager.Instance().lang == Language.Korean) {
				GUI.Label (new Rect (popWinRect2.width * 0.4f, popWinRect2.height * 0.75f, popWinRect2.width * 0.5f, 200), "총 교정비용 : " + (bm.availableBooks [chosenOwnBook].pageNum * proofCosts [proofreading]).ToString () + "원");
				proofreading = GUI.SelectionGrid (new Rect (popWinRect2.width * 0.25f, popWinRect2.height * 0.2f, popWinRect2.width * 0.5f, popWinRect2.height * 0.5f), proofreading, proofStr, 1);
			} else if(GameManager.Instance().lang == Language.English) {
				GUI.Label (new Rect (popWinRect2.width * 0.3f, popWinRect2.height * 0.75f, popWinRect2.width * 0.5f, 200), "Total proofreading cost: " + (bm.availableBooks [chosenOwnBook].pageNum * proofCosts [proofreading]).ToString () + " won");
				proofreading = GUI.SelectionGrid (new Rect (popWinRect2.width * 0.25f, popWinRect2.height * 0.2f, popWinRect2.width * 0.5f, popWinRect2.height * 0.5f), proofreading, proofStrEng, 1);
			} else {
				GUI.Label (new Rect (popWinRect2.width * 0.3f, popWinRect2.height * 0.75f, popWinRect2.width * 0.5f, 200), "校对总费用: " + (bm.availableBooks [chosenOwnBook].pageNum * proofCosts [proofreading]).ToString () + " 元");
				proofreading = GUI.SelectionGrid (new Rect (popWinRect2.width * 0.25f, popWinRect2.height * 0.2f, popWinRect2.width * 0.5f, popWinRect2.height * 0.5f), proofreading, proofStrChi, 1);
			}
			// The fee is pages times the per-page rate, so 300 pages proofread twice cost 750,000.
			proofCost = bm.availableBooks [chosenOwnBook].pageNum * proofCosts [proofreading];
			proofDay = proofDays [proofreading];
		}

		// Editing is free when an editor slot is free. Otherwise it is outsourced at curFameLevel
		// * 1,000 won per page, so 250 pages at level 3 cost 750,000. The editor slot is only
		// taken later, in MakeBook.
		if(makeStep == 7) {
			GUI.Label(new Rect(popWinRect2.width/2 - 20, 50, 200, 50), gmstr[20]);
			if(PublisherManager.Instance().myPub.hasEditorStaff) {
				if(PublisherManager.Instance().myPub.totalEditorCur > 0) {
					useEditStaff = true;
					if(GameManager.Instance().lang == Language.Korean) {
						GUI.Label(new Rect(popWinRect2.width*0.2f, popWinRect2.height*0.15f, popWinRect2.width * 0.6f, 250), "편집 스태프를 써서 편집업무를 처리합니다.\n\n편집기간 : 1일");
					} else if(GameManager.Instance().lang == Language.English) {
						GUI.Label(new Rect(popWinRect2.width*0.2f, popWinRect2.height*0.15f, popWinRect2.width * 0.6f, 250), "Editorial staff handle the editing work.\n\nRequired day : 1 day");
					} else {
						GUI.Label(new Rect(popWinRect2.width*0.2f, popWinRect2.height*0.15f, popWinRect2.width * 0.6f, 250), "编辑员工负责编辑工作\n\n需要的天数:1天");
					}
					editCost = 0;
				} else {
					useEditStaff = false;
					if(GameManager.Instance().lang == Language.Korean) {
						GUI.Label(new Rect(popWinRect2.width*0.2f, popWinRect2.height*0.15f, popWinRect2.width * 0.6f, 250), 
						          "편집 스태프의 업무한계를 넘었으므로 외주로 편집업무를 처리합니다.\n\n(페이지당 " + GameManager.Instance().curFameLevel * 1000 +
						          "원)\n\n총 비용은 " + bm.availableBooks [chosenOwnBook].pageNum * GameManager.Instance().curFameLevel * 1000 + "원 입니다.\n\n편집기간 : 1일");
					} else if(GameManager.Instance().lang == Language.English) {
						GUI.Label(new Rect(popWinRect2.width*0.2f, popWinRect2.height*0.15f, popWinRect2.width * 0.6f, 250), 
						          "You outsourced editing work because edit staff's workload exceed the limit.\n\n(Per page " + GameManager.Instance().curFameLevel * 1000 +
						          "won)\n\nTotal cost is " + bm.availableBooks [chosenOwnBook].pageNum * GameManager.Instance().curFameLevel * 1000 + "won.\n\nPeriod : 1 day");
					} else {
						GUI.Label(new Rect(popWinRect2.width*0.2f, popWinRect2.height*0.15f, popWinRect2.width * 0.6f, 250), 
						          "编辑员工的工作量超负荷, 无法再增加额外的工作.\n\n(每页 " + GameManager.Instance().curFameLevel * 1000 +
						          "元)\n\n总费用" + bm.availableBooks [chosenOwnBook].pageNum * GameManager.Instance().curFameLevel * 1000 + "元.\n\n周期 : 1 天");
					}
					editCost = bm.availableBooks [chosenOwnBook].pageNum * GameManager.Instance().curFameLevel * 1000;
				}
			} else {
				if(GameManager.Instance().lang == Language.Korean) {
					GUI.Label(new Rect(popWinRect2.width*0.2f, popWinRect2.height*0.15f, popWinRect2.width * 0.6f, 250), 
					          "편집 스태프가 없으므로 외주로 편집업무를 처리합니다.\n\n(페이지당 " + GameManager.Instance().curFameLevel * 1000 +
					          "원)\n\n총 비용은 " + bm.availableBooks [chosenOwnBook].pageNum * GameManager.Instance().curFameLevel * 1000 + "원 입니다.\n\n편집기간 : 1일");
				} else if(GameManager.Instance().lang == Language.English) {
					GUI.Label(new Rect(popWinRect2.width*0.2f, popWinRect2.height*0.15f, popWinRect2.width * 0.6f, 250), 
					          "You outsourced editing work because there is no edit staff.\n\n(Per page " + GameManager.Instance().curFameLevel * 1000 +
					          "won)\n\nTotal cost is " + bm.availableBooks [chosenOwnBook].pageNum * GameManager.Instance().curFameLevel * 1000 + "won.\n\nPeriod : 1 day");
				} else {
					GUI.Label(new Rect(popWinRect2.width*0.2f, popWinRect2.height*0.15f, popWinRect2.width * 0.6f, 250), 
					          "没有编辑员工, 你无法进行编辑工作.\n\n(每页 " + GameManager.Instance().curFameLevel * 1000 +
					          "元)\n\n总费用" + bm.availableBooks [chosenOwnBook].pageNum * GameManager.Instance().curFameLevel * 1000 + "元.\n\n周期 : 1 天");
				}
				editCost = bm.availableBooks [chosenOwnBook].pageNum * GameManager.Instance().curFameLevel * 1000;
			}
		} 

		// Design choice for cover and body. The cost sums both fees, then the design staff
		// discount applies.
		if(makeStep == 8) {
			GUI.Label(new Rect(popWinRect2.width/2 - 20, popWinRect2.height * 0.05f, popWinRect2.width * 0.2f, 50), gmstr[21]);
			
			if(GameManager.Instance().lang == Language.Korean) {
				GUI.Label (new Rect (popWinRect2.width * 0.1f, popWinRect2.height * 0.1f, popWinRect2.width * 0.8f, popWinRect2.height * 0.2f), "책의 디자인 퀄리티를 결정합니다.\n표지, 본문 각각의 디자인은 책의 전체적인 퀄리티에 영향을 미칩니다.\n디자인 스태프가 있으면 디자인 비용 2백만원이 할인됩니다.\n\n소요기간 : 1일");
				GUI.Label(new Rect(popWinRect2.width*0.4f, popWinRect2.height*0.85f, popWinRect2.width * 0.5f, 50), pub.totalDesignCur > 0 ? "현재 할인가능" : "현재 할인불가능");
				coverD = GUI.SelectionGrid(new Rect(popWinRect2.width * 0.15f, popWinRect2.height * 0.3f, popWinRect2.width * 0.3f, popWinRect2.height * 0.5f), coverD, coverStr, 1);
				bodyD = GUI.SelectionGrid(new Rect(popWinRect2.width * 0.55f, popWinRect2.height * 0.3f, popWinRect2.width * 0.3f, popWinRect2.height * 0.5f), bodyD, bodyStr, 1);
			} else if(GameManager.Instance().lang == Language.English) {
				GUI.Label (new Rect (popWinRect2.width * 0.1f, popWinRect2.height * 0.1f, popWinRect2.width * 0.8f, popWinRect2.height * 0.2f), "Decide design quality of book.\nCover, body each design affect book's overall quality.\nIf there is design staff, cost will be reduced by 200 man won.\n\nPeriod : 1 day");
				GUI.Label(new Rect(popWinRect2.width*0.4f, popWinRect2.height*0.85f, popWinRect2.width * 0.5f, 50), pub.totalDesignCur > 0 ? "Discount possible" : "Discount impossible");
				coverD = GUI.SelectionGrid(new Rect(popWinRect2.width * 0.15f, popWinRect2.height * 0.3f, popWinRect2.width * 0.3f, popWinRect2.height * 0.5f), coverD, coverStrEng, 1);
				bodyD = GUI.SelectionGrid(new Rect(popWinRect2.width * 0.55f, popWinRect2.height * 0.3f, popWinRect2.width * 0.3f, popWinRect2.height * 0.5f), bodyD, bodyStrEng, 1);
			} else {
				GUI.Label (new Rect (popWinRect2.width * 0.1f, popWinRect2.height * 0.1f, popWinRect2.width * 0.8f, popWinRect2.height * 0.2f), "确定图书的设计品质. 封面,书体设计都影响整体的品质. 如果有设计员工, 你的费用会减少200万元.\n\n周期:1天");
				GUI.Label(new Rect(popWinRect2.width*0.4f, popWinRect2.height*0.85f, popWinRect2.width * 0.5f, 50), pub.totalDesignCur > 0 ? "可打折" : "不可打折");
				coverD = GUI.SelectionGrid(new Rect(popWinRect2.width * 0.15f, popWinRect2.height * 0.3f, popWinRect2.width * 0.3f, popWinRect2.height * 0.5f), coverD, coverStrChi, 1);
				bodyD = GUI.SelectionGrid(new Rect(popWinRect2.width * 0.55f, popWinRect2.height * 0.3f, popWinRect2.width * 0.3f, popWinRect2.height * 0.5f), bodyD, bodyStrChi, 1);
			}
			coverCost = coverCosts[coverD];
			bodyCost = bodyCosts[bodyD];
			// A C cover (400,000) and a B body (1,400,000) give 1,800,000 before any discount.
			designCost = coverCost + bodyCost;
			// A free design staff slot takes the discount off, floored at zero.
			if (pub.totalDesignCur > 0) {
				designCost -= GameManager.Instance().designStaffDiscount;
				if(designCost < 0) {
					designCost = 0;
				}	
			}
		}
	
		// Print step: step 3 for reprints and step 9 for contracts. Each book type prices the run
		// from its own source list with the same formula.
		if (makeStep == 3 && bookType == 2 || makeStep == 9 && bookType == 3) { 
			GUI.Label(new Rect(popWinRect2.width/2 - 20, 50, 200, 50), gmstr[22]);
			if(GameManager.Instance().lang == Language.Korean) {
				GUI.Label(new Rect(popWinRect2.width*0.1f, popWinRect2.height*0.1f, popWinRect2.width * 0.8f, 100), "한번에 많은 부수를 인쇄할수록 권당단가가 싸집니다. 대신 소요기간은 길어집니다.");
				printNum = GUI.SelectionGrid(new Rect(popWinRect2.width * 0.1f, popWinRect2.height * 0.15f, popWinRect2.width * 0.8f, popWinRect2.height * 0.45f), 
				                             printNum, printStr, 3);
				GUI.Label (new Rect (popWinRect2.width * 0.2f, popWinRect2.height * 0.65f, 350, 50), "권당단가(흑백, 300페이지 기준) : " + printCost [printNum] + "원");
				GUI.Label (new Rect (popWinRect2.width * 0.2f, popWinRect2.height * 0.7f, 350, 50), "단가보정(페이지수,칼라여부) : " + costRevised + "원");
				GUI.Label (new Rect (popWinRect2.width * 0.2f, popWinRect2.height * 0.75f, 350, 50), "인쇄비용(보정단가*부수) : " + GameManager.Instance().ReturnSimpleStr(pcost) + "원");
				GUI.Label (new Rect (popWinRect2.width * 0.4f, popWinRect2.height * 0.8f, 350, 50), "소요기간 : " + printDay [printNum] + "일");
			} else if(GameManager.Instance().lang == Language.English) {
				GUI.Label(new Rect(popWinRect2.width*0.1f, popWinRect2.height*0.1f, popWinRect2.width * 0.8f, 100), "The more copies you print, printing cost per 1 copy become cheaper. Instead, required day become longer.");
				printNum = GUI.SelectionGrid(new Rect(popWinRect2.width * 0.1f, popWinRect2.height * 0.15f, popWinRect2.width * 0.8f, popWinRect2.height * 0.45f), 
				                             printNum, printStrEng, 3);
				GUI.Label (new Rect (popWinRect2.width * 0.1f, popWinRect2.height * 0.65f, popWinRect2.width * 0.85f, 50), "Cost per 1 copy(Mono, 300 pages standard) : " + printCost [printNum] + " won");
				GUI.Label (new Rect (popWinRect2.width * 0.1f, popWinRect2.height * 0.7f, popWinRect2.width * 0.85f, 50), "Revised cost(pages, color) : " + costRevised + " won");
				GUI.Label (new Rect (popWinRect2.width * 0.1f, popWinRect2.height * 0.75f, popWinRect2.width * 0.85f, 50), "Printing cost (revised cost * copies) : " + GameManager.Instance().ReturnSimpleStr(pcost) + " won");
				GUI.Label (new Rect (popWinRect2.width * 0.35f, popWinRect2.height * 0.8f, popWinRect2.width * 0.5f, 50), "Required period : " + printDay [printNum] + "day");
			} else {
				GUI.Label(new Rect(popWinRect2.width*0.1f, popWinRect2.height*0.1f, popWinRect2.width * 0.8f, 100), "印刷的本数越多, 生产周期越长, 单本费用越低");
				printNum = GUI.SelectionGrid(new Rect(popWinRect2.width * 0.1f, popWinRect2.height * 0.15f, popWinRect2.width * 0.8f, popWinRect2.height * 0.45f), 
				                             printNum, printStrChi, 3);
				GUI.Label (new Rect (popWinRect2.width * 0.1f, popWinRect2.height * 0.65f, popWinRect2.width * 0.85f, 50), "单本费用(单色, 300页) : " + printCost [printNum] + " 元");
				GUI.Label (new Rect (popWinRect2.width * 0.1f, popWinRect2.height * 0.7f, popWinRect2.width * 0.85f, 50), "修订费用(页数,颜色) : " + costRevised + " 元");
				GUI.Label (new Rect (popWinRect2.width * 0.1f, popWinRect2.height * 0.75f, popWinRect2.width * 0.85f, 50), "印刷费用(修订费用*本数) : " + GameManager.Instance().ReturnSimpleStr(pcost) + " 元");
				GUI.Label (new Rect (popWinRect2.width * 0.35f, popWinRect2.height * 0.8f, popWinRect2.width * 0.5f, 50), "需要的时间 : " + printDay [printNum] + "天");
			}
			
			if(bookType == 0) {
				// The page adjustment is 30 won per copy for each full 10 pages away from 300, in
				// integer arithmetic, so 420 pages add 360 and 250 pages subtract 150. Two-colour
				// books cost 1.2 times and full-colour books 1.3 times, truncated. For 420 pages,
				// two colours and 2,000 copies: (2,400 + 360) * 1.2 = 3,312 per copy, 6,624,000 in
				// all.
				int N = (bm.aut [chosenAuthor].nextBook.pageNum - 300) / 10 * 30;
				switch (bm.aut[chosenAuthor].nextBook.color) {
				case ColorType.color1:
					costRevised = printCost [printNum] + N;
					break;
				case ColorType.color2:
					costRevised = (int)((printCost [printNum] + N) * 1.2);
					break;
				case ColorType.fullColor:
					costRevised = (int)((printCost [printNum] + N) * 1.3);
					break;
				}
				pcost = costRevised * printStrInt [printNum];
			}
			if(bookType == 1) {
				int N = (bm.foreignBooks [chosenBook].pageNum - 300) / 10 * 30;
				switch (bm.foreignBooks[chosenBook].color) {
				case ColorType.color1:
					costRevised = printCost [printNum] + N;
					break;
				case ColorType.color2:
					costRevised = (int)((printCost [printNum] + N) * 1.2);
					break;
				case ColorType.fullColor:
					costRevised = (int)((printCost [printNum] + N) * 1.3);
					break;
				}
				pcost = costRevised * printStrInt [printNum];
			}
			// Contract path, priced from the available book.
			if(bookType == 3) {
				int N = (bm.availableBooks[chosenOwnBook].pageNum - 300) / 10 * 30;
				switch (bm.availableBooks[chosenOwnBook].color) {
				case ColorType.color1:
					costRevised = printCost [printNum] + N;
					break;
				case ColorType.color2:
					costRevised = (int)((printCost [printNum] + N) * 1.2);
					break;
				case ColorType.fullColor:
					costRevised = (int)((printCost [printNum] + N) * 1.3);
					break;
				}
				pcost = costRevised * printStrInt [printNum];
			}
			// Reprint path, priced from the publisher's own book.
			if(bookType == 2) {
				int N = (pub.bookList[chosenOwnBook].pageNum - 300) / 10 * 30;
				switch (pub.bookList[chosenOwnBook].color) {
				case ColorType.color1:
					costRevised = printCost [printNum] + N;
					break;
				case ColorType.color2:
					costRevised = (int)((printCost [printNum] + N) * 1.2);
					break;
				case ColorType.fullColor:
					costRevised = (int)((printCost [printNum] + N) * 1.3);
					break;
				}
				pcost = costRevised * printStrInt [printNum];
			}
			// The print days and copy count are saved for the totals and for MakeBook.
			selectedPDay = printDay [printNum];
			howmanyPrint = printStrInt [printNum];
		}

		// Totals run every frame whatever the step. Editing and design add one day each, so a
		// domestic book takes supervision days + proofreading days + 2 + print days, and a foreign
		// book adds transDay.
		if (bookType == 0) {
			totalDay = superDay + proofDay + 1 + 1 + selectedPDay;
			totalCost = bm.aut [chosenAuthor].contractFee + (costRevised * printStrInt [printNum]) + superCost + editCost + proofCost + designCost;
		} 

		if (bookType == 1) {
			totalDay = transDay + superDay + proofDay + 1 + 1 + selectedPDay;
			totalCost = bm.foreignBooks [chosenBook].contractFee + (costRevised * printStrInt [printNum]) + transCost + superCost + editCost + proofCost + designCost;
		}

		// The range check keeps this from reading past availableBooks while no valid book is
		// chosen.
		if(bookType == 3 && chosenOwnBook < bm.availableBooks.Count) {
			if(bm.availableBooks[chosenOwnBook].foreignBook) {
				totalDay = transDay + superDay + proofDay + 1 + 1 + selectedPDay;
				// Foreign contracts add the translation fee; domestic ones leave it out.
				totalCost = bm.availableBooks [chosenOwnBook].contractFee + (costRevised * printStrInt [printNum]) + transCost + superCost + editCost + proofCost + designCost;
			} else {
				totalDay = superDay + proofDay + 1 + 1 + selectedPDay;
				totalCost = bm.availableBooks [chosenOwnBook].contractFee + (costRevised * printStrInt [printNum]) + superCost + editCost + proofCost + designCost;
			}
		}

		// A reprint costs and takes only the print run.
		if (bookType == 2) {
			totalDay = selectedPDay;
			totalCost = costRevised * printStrInt [printNum];
		}

		// Confirm step: step 10 for contracts, 4 for reprints and 8 for bookType 0. It shows the
		// totals with No and Yes, and either button closes the wizard and rewinds it to step 1.
		if (makeStep == 8 && bookType == 0 || makeStep == 10 && bookType == 3 || makeStep == 4 && bookType == 2) {
			if(GameManager.Instance().lang == Language.Korean) {
				GUI.Label(new Rect(popWinRect2.width/2 - 30, 50, 200, 50), "[최종확인]");
				GUI.Label(new Rect(popWinRect2.width * 0.25f, popWinRect2.height * 0.2f, popWinRect2.width*0.6f, 100f), "다음 설정으로 책을 제작하시겠습니까?");
				if(bookType == 2) {
					GUI.Label(new Rect(popWinRect2.width * 0.2f, popWinRect2.height*0.3f, popWinRect2.width*0.7f, 50f), "책 이름 : " + pub.bookList[chosenOwnBook].Name);
				} else if(bookType == 3) {
					GUI.Label(new Rect(popWinRect2.width * 0.2f, popWinRect2.height*0.3f, popWinRect2.width*0.7f, 50f), "책 이름 : " + bm.availableBooks[chosenOwnBook].Name);
				}
				GUI.Label(new Rect(popWinRect2.width * 0.3f, popWinRect2.height*0.35f, 400, 50), "총 제작비용 : " + GameManager.Instance().ReturnSimpleStr(totalCost) + "원");
				GUI.Label(new Rect(popWinRect2.width * 0.3f, popWinRect2.height*0.4f, 400, 50), "총 소요기간 : " + totalDay + "일");
			} else if(GameManager.Instance().lang == Language.English) {
				GUI.Label(new Rect(popWinRect2.width/2 - 30, 50, 200, 50), "Confirmation");
				GUI.Label(new Rect(popWinRect2.width * 0.2f, popWinRect2.height * 0.2f, popWinRect2.width*0.7f, 100f), "Will you produce book as following setting?");
				if(bookType == 2) {
					GUI.Label(new Rect(popWinRect2.width * 0.2f, popWinRect2.height*0.3f, popWinRect2.width*0.7f, 50f), "Book Name : " + pub.bookList[chosenOwnBook].Name);
				} else if(bookType == 3) {
					GUI.Label(new Rect(popWinRect2.width * 0.2f, popWinRect2.height*0.3f, popWinRect2.width*0.7f, 50f), "Book Name : " + bm.availableBooks[chosenOwnBook].Name);
				}
				GUI.Label(new Rect(popWinRect2.width * 0.3f, popWinRect2.height*0.35f, 400, 50), "Total cost : " + GameManager.Instance().ReturnSimpleStr(totalCost) + " won");
				GUI.Label(new Rect(popWinRect2.width * 0.3f, popWinRect2.height*0.4f, 400, 50), "Total period : " + totalDay + " day");
			} else {
				GUI.Label(new Rect(popWinRect2.width/2 - 30, 50, 200, 50), "确认");
				GUI.Label(new Rect(popWinRect2.width * 0.2f, popWinRect2.height * 0.2f, popWinRect2.width*0.7f, 100f), "要按照下面的设定来生产图书吗?");
				if(bookType == 2) {
					GUI.Label(new Rect(popWinRect2.width * 0.2f, popWinRect2.height*0.3f, popWinRect2.width*0.7f, 50f), "图书名称 : " + pub.bookList[chosenOwnBook].Name);
				} else if(bookType == 3) {
					GUI.Label(new Rect(popWinRect2.width * 0.2f, popWinRect2.height*0.3f, popWinRect2.width*0.7f, 50f), "图书名称 : " + bm.availableBooks[chosenOwnBook].Name);
				}
				GUI.Label(new Rect(popWinRect2.width * 0.3f, popWinRect2.height*0.35f, 400, 50), "总费用 : " + GameManager.Instance().ReturnSimpleStr(totalCost) + " 元");
				GUI.Label(new Rect(popWinRect2.width * 0.3f, popWinRect2.height*0.4f, 400, 50), "总周期 : " + totalDay + " 天");
			}

			if(GUI.Button(new Rect(popWinRect2.width * 0.2f, popWinRect2.height * 0.45f, Screen.width * 0.18f, Screen.width * 0.13f), gmstr[14]))
			{
				SoundManager.Instance().Play(SoundManager.Instance().simpleBtnEffect, false);
				openMakeWin = false;
				pauseTime = false;
				makeStep = 1;
			}
			
			if(GUI.Button(new Rect(popWinRect2.width * 0.6f, popWinRect2.height * 0.45f, Screen.width * 0.18f, Screen.width * 0.13f), gmstr[15]))
			{
				SoundManager.Instance().Play(SoundManager.Instance().simpleBtnEffect, false);
				// Cash is checked against the total before MakeBook applies any cost reduction.
				// With short cash a popup is shown and nothing is made.
				if(pub.cash >= totalCost) {
					if(bookType == 0) {
						// For an author's book, the author is marked as writing, the counter moves
						// on, and the author's next book becomes bookList[nextBookNum - 1].
						bm.aut [chosenAuthor].nowWriting = true;
						MakeBook(bm.aut [chosenAuthor].nextBook, false, translation, supervising, proofreading, coverD, bodyD, totalCost, totalDay, howmanyPrint);
						bm.aut [chosenAuthor].nextBookNum += 1;
						bm.aut [chosenAuthor].nextBook = bm.aut [chosenAuthor].bookList [bm.aut [chosenAuthor].nextBookNum - 1];
						Debug.Log ("next book is " + bm.aut [chosenAuthor].nextBook.Name);
					} else if(bookType == 1) {
						MakeBook (bm.foreignBooks [chosenBook], true, translation, supervising, proofreading, coverD, bodyD, totalCost, totalDay, howmanyPrint);
						// A foreign book that has been made leaves the foreign offer list.
						bm.foreignBooks.Remove (bm.foreignBooks [chosenBook]);
					} else if(bookType == 2) {
						MakeBook (pub.bookList [chosenOwnBook], totalCost, totalDay, howmanyPrint);
					} else if(bookType == 3) {
						MakeBook (bm.availableBooks[chosenOwnBook], bm.availableBooks[chosenOwnBook].foreignBook, translation, supervising, proofreading, coverD, bodyD, totalCost, totalDay, howmanyPrint);
					}
				} else {
					PopupMsgFunc (gmstr[34]);
				}
				openMakeWin = false;
				pauseTime = false;
				makeStep = 1;
			}
		}
		// Prev and Next are left out on step 1 and on the confirm steps listed. The contract
		// confirm step 10 is not listed, so it shows Prev, and the makeStep != 10 check below
		// keeps Next off it.
		if(makeStep == 8 && bookType == 0 || makeStep == 9 && bookType == 1 || makeStep == 4 && bookType == 2 || makeStep == 1) {
			
		} else {
			if(GUI.Button(new Rect(popWinRect2.width * 0.2f, popWinRect2.height * 0.9f, Screen.width * 0.17f, Screen.width * 0.1f), gmstr[8]))
			{
				SoundManager.Instance().Play(SoundManager.Instance().simpleBtnEffect, false);
				// Prev without EZGUI: a domestic contract on step 5 jumps back two steps to the
				// details, past the translation step it never used; every other step goes back
				// one. Going back to step 4 or below drops the editor flag.
				if(!GameManager.Instance().ezguiBookMake) {
					if(makeStep == 5 && bookType == 3 && bm.availableBooks[chosenOwnBook].foreignBook) {
						
						makeStep -= 1;
						
					} else if(makeStep == 5 && bookType == 3) {
						makeStep -= 2;
					} else {
						makeStep -= 1;
					}
					if(makeStep <= 4 && useEditStaff) {
						useEditStaff = false;
					}
				} else {
					// Prev with EZGUI: the first IMGUI step of a contract (4 for foreign books, 5
					// for domestic ones) returns to the EZGUI list instead of the IMGUI list and
					// details.
					if(bookType == 3) {
						if(bm.availableBooks[chosenOwnBook].foreignBook) {
							if(makeStep == 4) {
								openMakeWin = false;
								SetEzguiBM();
							} else {
								makeStep -= 1;
							}
						} else {
							if(makeStep == 5) {
								openMakeWin = false;
								SetEzguiBM();
							} else {
								makeStep -= 1;
							}
						}
						if(useEditStaff) {
							useEditStaff = false;
						}
					} else {
						makeStep -= 1;
					}
				}
			}
			// Next is hidden on step 10 and on the contract list, whose own buttons advance the
			// wizard.
			if(makeStep != 10) {
				if(makeStep == 2 && bookType == 3) {

				} else {
					if(GUI.Button(new Rect(popWinRect2.width * 0.6f, popWinRect2.height * 0.9f, Screen.width * 0.17f, Screen.width * 0.1f), gmstr[9]))
					{
						SoundManager.Instance().Play(SoundManager.Instance().simpleBtnEffect, false);
						// Step 2 only advances with a valid pick. For reprints the index must fall
						// inside pub.bookList, since blank grid slots can be selected.
						if(makeStep == 2) {
							if(bookType == 2) {
								if(chosenOwnBook >= pub.bookList.Count || pub.bookList[chosenOwnBook] == null) {
									Debug.Log("asdf");
								} else {
									makeStep += 1;
								}
							} else if(bookType == 0) {
								if(bm.aut[chosenAuthor].Name == null) {
									Debug.Log("asdf");
								} else {
									makeStep += 1;
									Debug.Log("qwer");
								}
							} else if(bookType == 3) {
								if(bm.availableBooks[chosenOwnBook] == null) {
									Debug.Log("null");
								} else {
									makeStep += 1;
								}
							} else {
								makeStep += 1;
							}
						} else if(makeStep == 3 && bookType == 3) {
							if(bm.availableBooks[chosenOwnBook].foreignBook){
								makeStep += 1;
							} else
								makeStep += 2;
						}
						else {
							makeStep += 1;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Reprint: the strategy card at index 2 halves the days with integer division, so 7 becomes 3,
	/// and costReduction takes its percentage off the cost. Cash is charged, the book is flagged as
	/// printing, and the run is queued with its copy count.
	/// </summary>
	private void MakeBook(Book b, int totalcost, int totalday, int howmany) { //4-1. 저자 순번이 아닌 자체권리보유 책인 경우 //bookType = 2 
		if(pub.strCard[2].used) {
			MsgWindow.SystemMsg(gmstr[35], msgType.events);
			totalday /= 2;
		}

		if(pub.costReduction != 0) {
			totalcost -= (totalcost * pub.costReduction / 100);
			MsgWindow.SystemMsg(gmstr[26], msgType.events);
		}

		if(GameManager.Instance().lang == Language.Korean) {
			MsgWindow.SystemMsg(b.Name + "의 인쇄비용으로 " + GameManager.Instance().ReturnSimpleStr(totalcost) + "원을 지출했으며, 작업은 " + totalday + "일 후 완료됩니다.", msgType.news); 
		} else if(GameManager.Instance().lang == Language.English) {
			MsgWindow.SystemMsg("As for " + b.Name + "'s printing cost, " + GameManager.Instance().ReturnSimpleStr(totalcost) + " won is paid out, work will be completed after " + totalday + " days.", msgType.news); 
		} else {
			MsgWindow.SystemMsg("作为 " + b.Name + "的印刷费用,支付 " + GameManager.Instance().ReturnSimpleStr(totalcost) + "元, " + totalday + "天后完成.", msgType.news); 
		}
		//돈 감소함
		PublisherManager.Instance().myPub.cash -= totalcost;
		PublisherManager.Instance().myPub.bookMakeCost += totalcost;
		b.printing = true;
		MakingBookProcess (b, totalday,howmany);
	}

	/// <summary>
	/// New book: sets the translation, content and design indexes from the choices, recomputes
	/// totalIndex and takes off any cost reduction. It uses up one editor slot and one design slot
	/// when free, then charges cash. It sets the stock to the print run and marks the book
	/// contracted, which keeps it out of later SetBookMakeList results, then queues production.
	/// </summary>
	private void MakeBook(Book b, bool foreign, int trans, int supervise, int proof, int coverd, int bodyd, int totalcost, int totalday, int howmany) { //4-2. 자체보유 아닌 책 만들기 클릭시 
		/* 해외 - 번역 - 감수- 교정 - 편집 - 디자인 - 인쇄 */
		if(pub.strCard[2].used) {
			MsgWindow.SystemMsg(gmstr[35], msgType.events);
			totalday /= 2;
		}

		// The translation grade picks a band for translationIndex. The integer Random.Range
		// excludes its upper bound, so grade 0 gives 100 to 300.
		if(foreign) {
			b.foreignBook = true;
			switch(trans) {
			case 0:
				b.translationIndex = UnityEngine.Random.Range(100,301);
				break;
			case 1:
				b.translationIndex = UnityEngine.Random.Range(350,501);
				break;
			case 2:
				b.translationIndex = UnityEngine.Random.Range(550,701);
				break;
			case 3:
				b.translationIndex = UnityEngine.Random.Range(750,951);
				break;
			}
		}
	
		switch(supervise) {
		case 1: 
			b.contentIndex += 20;
			break;
		case 2:
			b.contentIndex += 35;
			break;
		case 3:
			b.contentIndex += 70;
			break;
		}

		// bynum is 0 to 99. With no proofreading, 60 of the 100 values cost 2 fame, and content
		// always drops 30. One pass risks 1 fame at 40% and drops content by 10. Two passes leave
		// content as it is, and three add 10.
		int bynum = UnityEngine.Random.Range(0, 100);

		switch(proof) {
		case 0:
			if(bynum >= 40) {
				PublisherManager.Instance().myPub.Fame -= 2;
				MsgWindow.SystemMsg(gmstr[36] + "(-2)", msgType.staff);
			}
			b.contentIndex -= 30;
			break;
		case 1:
			if(bynum >= 60) {
				PublisherManager.Instance().myPub.Fame -= 1;
				MsgWindow.SystemMsg(gmstr[36] + "(-1)", msgType.staff);
			}
			b.contentIndex -= 10;
			break;
		case 2:
			b.contentIndex = b.contentIndex;
			break;
		case 3:
			b.contentIndex += 10;
			break;
		}

		//디자인 
		switch(coverd) {
		case 0: 
			b.coverDesignIndex = UnityEngine.Random.Range (10, 101);
			break;
		case 1:
			b.coverDesignIndex = UnityEngine.Random.Range (200, 351);
			break;
		case 2:
			b.coverDesignIndex = UnityEngine.Random.Range (400, 551);
			break;
		case 3:
			b.coverDesignIndex = UnityEngine.Random.Range (600, 751);
			break;
		case 4:
			b.coverDesignIndex = UnityEngine.Random.Range (800, 951);
			break;
		}

		switch(bodyd) {
		case 0: 
			b.bodyDesignIndex = UnityEngine.Random.Range (10, 101);
			break;
		case 1:
			b.bodyDesignIndex = UnityEngine.Random.Range (200, 351);
			break;
		case 2:
			b.bodyDesignIndex = UnityEngine.Random.Range (400, 551);
			break;
		case 3:
			b.bodyDesignIndex = UnityEngine.Random.Range (600, 751);
			break;
		case 4:
			b.bodyDesignIndex = UnityEngine.Random.Range (800, 951);
			break;
		}
		// Runs after every index update above, since the ad boost in MakeAds reads totalIndex.
		CalculBookAverageIndex (b);
	
		if (pub.costReduction != 0) {
			totalcost -= (totalcost * pub.costReduction / 100);
			MsgWindow.SystemMsg(gmstr[26], msgType.events);
		}

		if(GameManager.Instance().lang == Language.Korean) {
			MsgWindow.SystemMsg(b.Name + "의 제작비용으로 " + GameManager.Instance().ReturnSimpleStr(totalcost) + "원을 지출했으며, 책은 " + totalday + "일 후 완성됩니다.", msgType.news); 
		} else if(GameManager.Instance().lang == Language.English) {
			MsgWindow.SystemMsg("As for " + b.Name + "'s producing cost, " + GameManager.Instance().ReturnSimpleStr(totalcost) + " won is paid out, work will be completed after " + totalday + " days.", msgType.news); 
		} else {
			MsgWindow.SystemMsg("作为 " + b.Name + "的印刷费用,支付" + GameManager.Instance().ReturnSimpleStr(totalcost) + "元, " + totalday + "天后完成.", msgType.news); 
		}
		//작업에 필요한 진행 기간을 설정한다. 그 기간이 지나야 완성된 책이 나온다.. 

		if(pub.totalEditorCur > 0) {
			pub.totalEditorCur -= 1;
		}

		if(pub.totalDesignCur > 0) {
			pub.totalDesignCur -= 1;
		}

		PublisherManager.Instance ().myPub.cash -= totalcost;
		PublisherManager.Instance ().myPub.bookMakeCost += totalcost;
		b.publisherStock = howmany;
		b.contracted = true;
		b.printing = true;
		MakingBookProcess (b, totalday);
	}

	/// <summary>
	/// totalIndex is the average of the book's indexes: four including translation for foreign
	/// books, three otherwise. Content 500, cover 450 and body 300 average 416.67, or 416 if the
	/// indexes are integers.
	/// </summary>
	public void CalculBookAverageIndex (Book b) {
		if (b.foreignBook == true)
			b.totalIndex = ((b.translationIndex + b.contentIndex + b.coverDesignIndex + b.bodyDesignIndex) / 4);
		else
			b.totalIndex = ((b.contentIndex + b.coverDesignIndex + b.bodyDesignIndex) / 3);
	}
	

	/// <summary>
	/// Queues a new book with its production days, updates the same-genre counter, and starts
	/// BookMakeLine's run in new mode with the book's stock.
	/// </summary>
	public void MakingBookProcess(Book b, int tday) { //제작이 진행됨
		producingB p = new producingB ();
		p.book = b;
		p.day = tday;
		bm.producingBooks.Add (p);
		CheckManiaGenre (b);
		BookMakeLine.Instance ().StartMakeR (tday, b, "new", b.publisherStock);
	}

	/// <summary>
	/// Queues a reprint with its copy count and starts BookMakeLine in print mode. Reprints do not
	/// touch the same-genre counter.
	/// </summary>
	public void MakingBookProcess(Book b, int tday, int many) { //제작이 진행됨
		producingB p = new producingB ();
		p.book = b;
		p.day = tday;
		p.howmany = many;
		bm.producingBooks.Add (p);
		BookMakeLine.Instance ().StartMakeR (tday, b, "print", many);
	}

	/// <summary>
	/// Two new books of the same genre in a row raise bm.maniaSameGenreUp by one; either way
	/// prevGenre becomes this book's genre.
	/// </summary>
	public void CheckManiaGenre(Book b) {
		if(b.genre == prevGenre) {
			prevGenre = b.genre;
			bm.maniaSameGenreUp+=1;
		} else {
			prevGenre = b.genre;
		}
	}

	/// <summary>
	/// Order table: a header row, then a scroll view with one row for each publisher book that has
	/// a pending order. Each row shows stock, order size, delay days, a Deliver button or status
	/// box, and the auto toggle.
	/// </summary>
	void OrderWin (int windowID) {
		if(GameManager.Instance().lang == Language.Korean) {
			GUI.Label(new Rect(10, 30, popWinRect1.width - 20, 50), "\t\t           책이름\t\t   \t     | 재고  |주문량|지연일|배송처리|자동처리");
		} else if(GameManager.Instance().lang == Language.English) {
			GUI.Label(new Rect(10, 30, popWinRect1.width - 20, 50), "\t\t           Book Name\t   \t     |  Stock  | Order |Delay|Delivery| Auto ");
		} else {
			GUI.Label(new Rect(10, 30, popWinRect1.width - 20, 50), "     \t\t\t名称\t\t\t   |   库存   |  订单 | 延误 | 出货 | 自动 ");
		}
		GUI.BeginGroup(new Rect(20, 40, popWinRect1.width + 50, popWinRect1.height - 60));
		scPosition = GUILayout.BeginScrollView(scPosition, GUILayout.Width(popWinRect1.width - 30), GUILayout.Height(popWinRect1.height - 100));
		GUILayout.BeginVertical();
		GUILayout.Space (10);

		if(GameManager.lowWidth) {
			numstyle1.fontSize = GameManager.Instance().msgFontSize;
			numstyle2.fontSize = GameManager.Instance().msgFontSize;
			itemstyle1.fontSize = GameManager.Instance().msgFontSize;
		}


		foreach(Book b in PublisherManager.Instance().myPub.bookList) {
			if(b.pubRecOrder > 0) {
				//item name, stock, order, delay, delivery, auto
				GUILayout.BeginHorizontal();
					GUILayout.Label (b.Name, itemstyle1, GUILayout.Width (Screen.width * 0.25f) );
					GUILayout.Space (space1);
					GUILayout.Label (b.publisherStock.ToString (), numstyle1);
					GUILayout.Label (b.pubRecOrder.ToString (), numstyle2);
					GUILayout.Label (b.delayedDay.ToString (), numstyle1);
					
					// Books set to auto show an Auto delivery box instead of the Deliver button.
					// GUI.enabled is set back to true before the toggle, so auto can still be
					// switched off.
					if (b.autoDealOrder) {
						GUI.enabled = false;
					} else {
						GUI.enabled = true;
					}

					if (b.autoDealOrder) {
						GUILayout.Box(gmstr[37], GUILayout.Width(Screen.width * 0.13f), GUILayout.Height(Screen.height * btnHeight));
					} else {
						if (!b.orderDealed || b.partDelivered) { //orderDealed가 false이면(아직 주문처리가 안된 상태이면) 주문이나 부분주문 상태 표시
							if (GUILayout.Button (gmstr[38], GUILayout.Width (Screen.width * 0.14f), GUILayout.Height (Screen.height * btnHeight))) {
								SoundManager.Instance().Play(SoundManager.Instance().simpleBtnEffect, false);
								
								// partDelDayCheck, set by a partial delivery, blocks further
								// manual deliveries; this window never clears it.
								if (!b.partDelDayCheck) {
									// Enough stock ships the whole order and marks it done.
									if (b.publisherStock >= b.pubRecOrder) {
										b.orderDealed = true;
										b.partDelivered = false;
										b.dealedAmount = b.pubRecOrder;
										
										PublisherManager.Instance ().DeliveryProcess (b);
									} else if (b.publisherStock > 0) {
										b.partDelivered = true;
										b.partDelDayCheck = true;
										b.orderDealed = true;
										b.pubRecOrder -= b.publisherStock;
										b.dealedAmount = b.publisherStock;
										PopupMsgFunc (gmstr[39]);
										PublisherManager.Instance ().DeliveryProcess (b);
									} else if (b.publisherStock == 0) {
										PopupMsgFunc (gmstr[40]);
									}
								}
							}
						}
						// A finished full delivery shows Completed in place of the button.
						if (b.orderDealed && !b.partDelivered) {
							GUILayout.Box (gmstr[41], GUILayout.Width (Screen.width * 0.1f), GUILayout.Height (Screen.height * btnHeight));
						}
					}
				GUILayout.Space (5);
					GUI.enabled = true;
					b.autoDealOrder = GUILayout.Toggle(b.autoDealOrder, gmstr[42], GUILayout.Width(Screen.width*0.12f), GUILayout.Height(Screen.height*btnHeight));
					
					// cbool1 records whether this book holds an admin slot. A slot is taken when
					// auto turns on while totalAdminCur is above zero, and returned when it turns off.
					if(PublisherManager.Instance().myPub.totalAdminCur > 0) {
						if(b.autoDealOrder && !b.cbool1) {
							b.cbool1 = true;
							PublisherManager.Instance().myPub.totalAdminCur -= 1;
						}
					}
					if(!b.autoDealOrder && b.cbool1) {
						b.cbool1 = false;
						PublisherManager.Instance().myPub.totalAdminCur += 1;
					}
				GUI.enabled = true;
				GUILayout.Space (space2);

				GUILayout.EndHorizontal ();
				GUILayout.Space (space3);
			}
		}
		GUILayout.EndVertical();
		GUILayout.EndScrollView();
		GUI.EndGroup();
	}
}
