using System;

namespace SharedWeb
{
    /// <summary>
    /// Codes are grouped by tens: 10s for duplicate transactions, 20s and 30s for request and
    /// server errors, 40s for the database, 50s for HIVE, 60s for login and 70s for purchase state.
    /// </summary>
    public enum BillingResultCode
    {
        Success                         = 0,    // 성공

        Failed                          = 1,    // 실패 : 일반적인 에러 메세지
        DuplicateTransactionID          = 10,   // 실패 : 거래 ID가 중복됨

        ReqDataErr                      = 20,   // 실패 : 요청 매개변수 타입이 유효하지 않음
        ServerLogicErr                  = 31,   // 실패 : ServerLogicError 발생
        ServerException                 = 32,   // 실패 : Exception 발생

        DBErr                           = 40,   // 실패 : 데이터베이스 에러 발생
        DBErrQuery                      = 41,   // 실패 : 쿼리 오류
        DBEmpty                         = 42,   // 실패 : 데이터 없음
        DBException                     = 43,   // 실패 : 데이터베이스 예외

        HIVEParseError                  = 50,   // 실패 : HIVE 통신 파싱 에러
        HIVEError                       = 51,   // 실패 : HIVE 통신 에러
        HIVEResultFailed                = 52,   // 실패 : HIVE의 검증 결과 성공값이 없음
        HIVERecvDataError               = 53,   // 실패 : HIVE 통신과정에서 올바르게 data, meta, messages 값 없음

        DuplicationLogin                = 60,   // 실패 : 중복 로그인

        PurchaseCancelState             = 70,   // 실패 : 주문취소 상태
        DisCordPurchaseConditions       = 71,   // 실패 : IAP 구매조건 불일치

    }

    /// <summary>
    /// Values are explicit, so this list can be read from raw numbers. Note that its numbering
    /// differs from Error_Login, where for example FAILED_LOGINKEY is 8 rather than 3.
    /// </summary>
    public enum Error_ContetntsServer
    {
        SUCCESS = 0,
        FAILED_ETC = 1,
        FAILED_DISCARD_VERSION = 2,
        FAILED_LOGINKEY = 3,
        FAILED_DURING_MAINTENANCE = 4,
        FAILED_IN_BLACK_LIST = 5,
        FAILED_DUPLICATION_LOGIN = 6,
        FAILED_TIMEOUT = 7,
        FAILED_INCORRECT_DATA = 8,
        FAILED_DUPLICATE_NAME = 9,
        FAILED_USE_BAD_WORD = 10,
        FAILED_ALREADY_EXISTS_HERO_TYPE = 11,
        FAILED_NOT_EXIST_DATA = 12,
        FAILED_DISCORD_ACCOUNT_IDX = 13,//접속종료 메시지(현재 사용되지 않음)
        FAILED_INFORMATION_REMAINS = 14,//앱 삭제, 재설치에 의한 계정 정보 없는 상황에 사용됨
        FAILED_ACCOUNT_ACTIVE_STATE_1 = 15,//통합 계정 사용 중에 활성 계정 타입이 1(게스트=anonymous or facebook영속존재중)이던 계정을 통하여 로그인 시도 시 전달 됨
        FAILED_INACTIVE_ACCOUNT = 16,
        FAILED_HERO_DELETE_TIME_NOT_REACHED = 17
    }
    /// <summary>
    /// Values are implicit, so any new code must be appended at the end to keep the existing
    /// numbers.
    /// </summary>
    public enum Error_Login
    {
        SUCCESS,                    // 성공입니다. 계정에 생성된 케릭터가 있는경우 바로 케릭터 보여주면됩니다.
        FAILED_ETC,                 // 알수없는 이유
        FAILED_DISCARD_VERSION,     // 폐기된 버전입니다.
        FAILED_DURING_MAINTENANCE,  // 서버 점검중
        FAILED_IN_BLACK_LIST,       // 불량 게이머 차단
        FAILED_CHANGING_DATA,       // 게임 인프라에서 참조하고 있는 데이터가 변경 중입니다.
        FAILED_TIMEOUT,             // 타임 아웃
        FAILED_INVALID_TOKEN,       // 유효하지 않은 토큰값
        FAILED_LOGINKEY,            // 유효하지 않은 로그인키 전달
        FAILED_ACCOUNT_CREATE_LIMITED, // 계정수 제한
    }

    public enum LoginType
    {
        DEV = 0,
        QY = 1,
        WEBMAN = 2,
    }

    /// <summary>
    /// STORE_VALID_MAX (5) marks the end of the real stores, 1 to 4. TEST_STORE sits past it, so a
    /// check below the marker leaves it out.
    /// </summary>
    public enum StoreType
    {
        None,
        APPLE,
        GOOGLE,
        HIVE_LEBI,
        ONESTORE,
        STORE_VALID_MAX,
        TEST_STORE,
    }
}
